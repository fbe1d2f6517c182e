namespace Game.Character.CharacterController;

public class HitEntity : MonoBehaviour
{
    public float Health = 100;
}
