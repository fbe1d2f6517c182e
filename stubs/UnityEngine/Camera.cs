// Stand-in for Unity's Camera (projection only; the last one made is main).
namespace UnityEngine;

public class Camera : Behaviour
{
    public float fieldOfView = 60;
    public int pixelWidth = 1920;
    public int pixelHeight = 1080;
    public float farClipPlane = 1000;

    public Camera() => main = this;

    public static Camera main { get; private set; }
    private float PixelsPerUnit => pixelHeight / (float)(2 * Math.Tan(fieldOfView * Math.PI / 360));

    public Vector3 WorldToScreenPoint(Vector3 position)
    {
        Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
        return new Vector3(pixelWidth / 2f + local.x * PixelsPerUnit / local.z, pixelHeight / 2f + local.y * PixelsPerUnit / local.z, local.z);
    }

    public Vector3 WorldToViewportPoint(Vector3 position)
    {
        Vector3 screen = WorldToScreenPoint(position);
        return new Vector3(screen.x / pixelWidth, screen.y / pixelHeight, screen.z);
    }

    public Ray ScreenPointToRay(Vector3 position)
    {
        Vector3 local = new Vector3(position.x - pixelWidth / 2f, position.y - pixelHeight / 2f, PixelsPerUnit);
        return new Ray(transform.position, transform.rotation * local);
    }
}
