/*
 * Plays every child particle system, then stops them all after DelayTime seconds using a
 * coroutine.
 */
using UnityEngine;
using System.Collections;

public class TimingStop : MonoBehaviour {

    [SerializeField]
	public float DelayTime = 1.5f;//ÑÓ³Ù×îºóÒ»´ÎÉúÃüÖÜÆÚginterval²¥·ÅÒ»´Î


    void Start () {
	
	}

    /// <summary>
    /// ²¥·Å¶¯»­£¬²¢Í£Ö¹²¥·Å¶¯»­
    /// </summary>
	public void play()
    {
        // Stopping earlier coroutines first makes a repeated play restart the countdown, so an
        // older timer cannot stop the new playback early.
        StopAllCoroutines();
        //¿ªÆôÌØÐ§
        ParticleSystem[] particles = this.GetComponentsInChildren<ParticleSystem>();
        foreach (var particle in particles)
        {
            particle.Play();
        }
        StartCoroutine(DelayCall(DelayTime));
    }
 
    private IEnumerator DelayCall(float delay)
    {
        yield return new WaitForSeconds(delay);
        //¹Ø±ÕÌØÐ§
        ParticleSystem[] particles = this.GetComponentsInChildren<ParticleSystem>();
        foreach (var particle in particles)
        {
            particle.Stop();
        }
    }

    void Update () {
	
	}
}
