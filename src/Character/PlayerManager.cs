using Game.Weapons;

namespace Game.Character.CharacterController;

public class PlayerManager : MonoBehaviour
{
    public static PlayerManager Instance;
    public HitEntity Player;
    public WeaponController WeaponController;

    private void Awake()
    {
        Instance = this;
    }
}
