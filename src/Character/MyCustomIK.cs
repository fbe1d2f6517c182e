namespace Game.Character.Extras;

public class MyCustomIK : MonoBehaviour
{
    public Limb[] Limbs;

    [Serializable]
    public class Limb
    {
        public Transform target;
    }
}
