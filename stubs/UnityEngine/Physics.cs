// Stand-ins for Unity's Physics, SphereCollider, Ray and RaycastHit; the host clears Colliders per scene.
namespace UnityEngine;

public static class Physics
{
    public static readonly List<Collider> Colliders = new();

    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
    {
        hitInfo = new RaycastHit();
        foreach (Collider collider in Colliders)
        {
            Vector3 offset = ray.origin - collider.transform.position;
            float along = Vector3.Dot(offset, ray.direction);
            float distance = -along - (float)Math.Sqrt(along * along - Vector3.Dot(offset, offset) + collider.radius * collider.radius);
            if ((layerMask & 1 << collider.gameObject.layer) != 0 && distance >= 0 && distance <= maxDistance)
            {
                maxDistance = distance;
                hitInfo.point = ray.origin + ray.direction * distance;
                hitInfo.collider = collider;
            }
        }
        return hitInfo.collider;
    }
}

public class Collider : Component
{
    public float radius = 0.5f;

    private void Awake() => Physics.Colliders.Add(this);
}

public struct Ray
{
    public Vector3 origin, direction;

    public Ray(Vector3 origin, Vector3 direction)
    {
        this.origin = origin;
        this.direction = direction.normalized;
    }
}

public struct RaycastHit
{
    public Vector3 point;
    public Collider collider;
}
