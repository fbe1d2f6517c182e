using Game.Enemy.EnemyController.EnemyBase;

namespace Game.Enemy;

public class EntityManager : MonoBehaviour
{
    public static EntityManager Instance;
    public readonly List<BaseStatusNPC> NPCs = new List<BaseStatusNPC>();

    private void Awake()
    {
        Instance = this;
    }

    public BaseStatusNPC[] FindAllClosestNPCs(Vector3 point, float radius, bool onlyAlive)
    {
        return NPCs.Where(npc => (!onlyAlive || npc.Health > 0) && Vector3.Distance(npc.transform.position, point) <= radius)
            .OrderBy(npc => Vector3.Distance(npc.transform.position, point)).ToArray();
    }
}
