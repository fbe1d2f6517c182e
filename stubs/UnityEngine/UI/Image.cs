// Stand-in for Unity's Image.
namespace UnityEngine.UI;

public class Image : Behaviour
{
    public Color color = Color.white;
    public Transform rectTransform => transform;
}
