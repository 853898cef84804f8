// Stand-in for the SoundManager sound plugin (third-party, not to be had): music and effect volumes,
// and playing a clip, which writes one line with the clip's name and the volume in place of the speakers.
using UnityEngine;

public static class SoundManager
{
    static float music = 1, effects = 1;

    public static void SetVolume(float volume)
    {
        music = volume;
    }

    public static void SetVolumeSFX(float volume)
    {
        effects = volume;
    }

    public static void PlaySFX(AudioClip clip)
    {
        Out(clip, effects);
    }

    public static void Play(AudioClip clip, bool loop)
    {
        Out(clip, music);
    }

    public static AudioClip Load(string path)
    {
        return Resources.Load(path) as AudioClip;
    }

    static void Out(AudioClip clip, float volume)
    {
        if (clip != null)
            Debug.Log("Sound " + clip.name + " at volume " + volume);
    }
}
