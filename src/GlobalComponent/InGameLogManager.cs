namespace Game.GlobalComponent;

public enum MessageType
{
    Money
}

public class InGameLogManager : MonoBehaviour
{
    public static InGameLogManager Instance;
    public readonly List<string> Messages = new List<string>();

    private void Awake()
    {
        Instance = this;
    }

    public void RegisterNewMessage(MessageType type, string text)
    {
        string message = type + ": " + text;
        Messages.Add(message);
        Debug.Log(message);
    }
}
