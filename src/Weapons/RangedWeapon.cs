using Game.Character.CharacterController;
using Game.GlobalComponent;

namespace Game.Weapons;

public class RangedWeapon : Weapon
{
    public Transform Muzzle;
    public float Damage = 10;

    public void Attack(HitEntity owner, HitEntity target)
    {
        target.Health -= Damage;
    }

    public void Attack(HitEntity owner, Vector3 direction)
    {
        if (Physics.Raycast(new Ray(Muzzle.position, direction), out RaycastHit hit, float.PositiveInfinity, TargetManager.Instance.ShootingLayerMask))
        {
            HitEntity target = hit.collider.GetComponent<HitEntity>();
            if (target && target != owner)
            {
                Attack(owner, target);
            }
        }
    }
}
