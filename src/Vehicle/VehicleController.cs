namespace Game.Vehicle;

public class VehicleController : MonoBehaviour
{
    public VehicleSpecific VehicleSpecific;
}
