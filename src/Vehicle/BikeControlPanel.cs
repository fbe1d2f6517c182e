namespace Game.Vehicle;

public class BikeControlPanel : MonoBehaviour
{
    public static BikeControlPanel Instance;
    public GameObject AttackCrosshair;
    public GameObject FireButton;

    private void Awake()
    {
        Instance = this;
    }
}
