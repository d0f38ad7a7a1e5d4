using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;

public class ChickenAnim : MonoBehaviour {
    public static ChickenAnim Instance; // Instance

    /// <summary>
    /// Animasyon isimleri
    /// </summary>
    [SpineAnimation]
    public string idleAnimation;
    [SpineAnimation]
    public string aglama;
    [SpineAnimation]
    public string sevinme;

    public int wait_time;

    SkeletonAnimation skeletonAnimation;
    public Spine.AnimationState spineAnimationState;
    public Spine.Skeleton skeleton;

    void Start () {
        skeletonAnimation = GetComponent<SkeletonAnimation> ();
        spineAnimationState = skeletonAnimation.state;
        skeleton = skeletonAnimation.skeleton;
        // Idle and Aglama start each other in turn, alternating the two looping animations until
        // win() stops them or this object is deactivated or destroyed.
        StartCoroutine (Aglama ());
    }
    void Update () {

    }
    public void win () {
        /// <summary>
        /// Kazanma anında animasyon oynasın
        /// </summary>
        StopAllCoroutines ();
        spineAnimationState.SetAnimation (0, sevinme, true);

    }

    void Awake () {
        /// <summary>
        /// Aralıklı animasyon için zaman ataması yapıyor.
        /// </summary>
        wait_time = Random.Range (2, 9);
    }

    IEnumerator Idle () {
        /// <summary>
        /// Idle animasyonu çalıştırıyor
        /// wait_time zaman sonrasında Aglama fonksiyonuna gider.
        /// </summary>
        spineAnimationState.SetAnimation (0, idleAnimation, true);
        yield return new WaitForSeconds (wait_time);
        // Each switch starts a new coroutine, and the current one then ends.
        StartCoroutine (Aglama ());
    }
    IEnumerator Aglama () {
        /// <summary>
        /// Aglama animasyonu çalıştırıyor
        /// wait_time zaman sonrasında Idle fonksiyonuna gider.
        /// </summary>
        spineAnimationState.SetAnimation (0, aglama, true);
        yield return new WaitForSeconds (wait_time);
        StartCoroutine (Idle ());
    }

}
