using Game.Character.CharacterController;

namespace Game.Enemy.EnemyController.EnemyBase;

public class BaseStatusNPC : HitEntity
{
    private void Awake()
    {
        EntityManager.Instance.NPCs.Add(this);
    }
}
