namespace Game.Character;

public enum PlayerInfoType
{
    Money
}

public class PlayerInfoManager : MonoBehaviour
{
    public static PlayerInfoManager Instance;
    public readonly Dictionary<PlayerInfoType, int> Values = new Dictionary<PlayerInfoType, int>();

    private void Awake()
    {
        Instance = this;
    }

    public void ChangeInfoValue(PlayerInfoType type, int value, bool additive)
    {
        Values.TryGetValue(type, out int current);
        Values[type] = additive ? current + value : value;
    }
}
