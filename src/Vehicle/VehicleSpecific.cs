namespace Game.Vehicle;

public class VehicleSpecific : MonoBehaviour
{
    public GameObject PlayerOnlySkeleton;
}
