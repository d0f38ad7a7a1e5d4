/*
 * Plays its elements in order as a Unity coroutine, so Play must run through StartCoroutine for
 * its waits to take effect. Each enabled, idle element may wait its delay, then runs Play, may
 * wait its duration, and is marked idle again. Starting the sequence while it plays only logs a
 * warning.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Sequence {

    public SequenceElement[] elementArray;

    public string name = "NewSequence";
    public bool isPlaying;
    public bool foldOut;

    public Sequence() : this("NewSequence") { }

    public Sequence(string n)
    {
        name = n;

        elementArray = new SequenceElement[0];
    }

    public IEnumerator Play()
    {
        if (!isPlaying) {
            isPlaying = true;

            foreach (SequenceElement e in elementArray)
            {
                if (!e.isPlaying && e.enabled)
                {
                    e.isPlaying = true;

                    // DELAY!
                    if (e.waitDelay && e.delay > 0f) yield return new WaitForSeconds(e.delay);

                    // PLAY!
                    e.Play();

                    // WAIT FOR DURATION
                    if (e.waitDuration && e.duration > 0f) yield return new WaitForSeconds(e.duration);

                    e.isPlaying = false;
                }
            }

            isPlaying = false;
        } else {
            Debug.LogWarning(name + " is already playing.");
        }
    }
}
