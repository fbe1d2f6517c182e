// Stand-ins for Unity's AudioClip and AudioSource, which prints what would play.
namespace UnityEngine;

public class AudioClip : Object
{
}

public class AudioSource : Behaviour
{
    public AudioClip clip;

    public void PlayDelayed(float delay) => Debug.Log($"Sound {clip.name} plays at {transform.position} after {delay}s");
}
