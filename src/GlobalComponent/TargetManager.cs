namespace Game.GlobalComponent;

public class TargetManager : MonoBehaviour
{
    public static TargetManager Instance;
    public int ShootingLayerMask;

    public Vector3 CurrCrosshairPosition
    {
        get { return new Vector3(Camera.main.pixelWidth / 2f, Camera.main.pixelHeight / 2f, 0); }
    }

    private void Awake()
    {
        Instance = this;
    }
}
