/*
 * Collecting this pickup reports it to the collection manager, grants a fixed money reward with a
 * log entry, optionally plays a sound, then runs the base pickup handling.
 */
using Game.GlobalComponent;
using Game.Character;
using Game.Character.CharacterController;
using UnityEngine;

namespace Game.PickUps
{
    public class CollectionPickup : PickUp
    {
        public CollectionPickUpsManager.CollectionTypes CollectionType;
        [SerializeField]
        public AudioClip collectionPickupSound;

        protected override void TakePickUp()
        {
            CollectionPickUpsManager.Instance.ElementWasTaken(gameObject);
            // The reward is the same for every collection type, and the log and the balance change
            // use this one value.
            int addedMoney = 300;
            InGameLogManager.Instance.RegisterNewMessage(MessageType.Money, addedMoney.ToString());
            PlayerInfoManager.Instance.ChangeInfoValue(PlayerInfoType.Money, addedMoney, true);
            // The assigned clip only decides whether a sound plays; the sound played is picked by
            // its type and placed at the player's position.
            if (collectionPickupSound)
            {
                PointSoundManager.Instance.PlaySoundAtPoint(PlayerManager.Instance.Player.transform.position,
                    TypeOfSound.GetCollectionItem, 0f);
            }

            base.TakePickUp();
        }
    }
}
