/*
 * Plays effect sounds by id through one shared AudioSource object, created on first use and reused
 * for every later clip.
 */
using UnityEngine;

public class AudioMusicManager
{
    private static AudioSource m_source;

    // Plays the clip sound/ID through one AudioSource.
    public static void PlayEffectByID(string id)
    {
        if (m_source == null)
        {
            m_source = new GameObject("AudioMusicManager").AddComponent<AudioSource>();
        }
        m_source.PlayOneShot(Resources.Load<AudioClip>("sound/" + id));
    }
}
