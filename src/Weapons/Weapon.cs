namespace Game.Weapons;

public class Weapon : MonoBehaviour
{
}
