using Game.Character.CharacterController;

namespace Game.Vehicle;

public class DrivableMotorcycle : MonoBehaviour
{
    public VehicleController controller;
    public HitEntity CurrentDriver;

    public void GetOn(HitEntity driver)
    {
        CurrentDriver = driver;
        GetComponent<MotorcycleGunController>().enabled = true;
        GetComponent<MotorcycleGunController>().Init(this, driver);
    }

    public void GetOff()
    {
        GetComponent<MotorcycleGunController>().DeInit();
        GetComponent<MotorcycleGunController>().enabled = false;
        CurrentDriver = null;
    }
}
