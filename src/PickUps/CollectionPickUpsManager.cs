namespace Game.PickUps;

public class CollectionPickUpsManager : MonoBehaviour
{
    public enum CollectionTypes
    {
    }

    public static CollectionPickUpsManager Instance;
    public readonly List<GameObject> TakenElements = new List<GameObject>();

    private void Awake()
    {
        Instance = this;
    }

    public void ElementWasTaken(GameObject element)
    {
        TakenElements.Add(element);
    }
}
