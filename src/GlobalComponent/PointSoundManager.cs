namespace Game.GlobalComponent;

public enum TypeOfSound
{
    GetCollectionItem
}

public class PointSoundManager : MonoBehaviour
{
    public static PointSoundManager Instance;
    public AudioClip[] Sounds;

    private void Awake()
    {
        Instance = this;
    }

    public void PlaySoundAtPoint(Vector3 point, TypeOfSound type, float delay)
    {
        AudioSource source = new GameObject("PointSound").AddComponent<AudioSource>();
        source.transform.position = point;
        source.clip = Sounds[(int)type];
        source.PlayDelayed(delay);
    }
}
