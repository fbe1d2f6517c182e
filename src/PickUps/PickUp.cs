using Game.Character.CharacterController;

namespace Game.PickUps;

public class PickUp : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == PlayerManager.Instance.Player.gameObject)
        {
            TakePickUp();
        }
    }

    protected virtual void TakePickUp()
    {
        gameObject.SetActive(false);
    }
}
