/*
 * Alternates a Spine skeleton between two looping animations on track 0, holding each for the same
 * random delay. Start caches the animation state that Idle and Itme both use, then launches Idle,
 * and each coroutine starts the other when its wait ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;

public class AnimalAnim : MonoBehaviour
{
    public static AnimalAnim Instance;

    [SpineAnimation] public string idleAnimation;
    [SpineAnimation] public string itme;
    public int wait_time;
    private SkeletonAnimation skeletonAnimation;
    public Spine.AnimationState spineAnimationState;
    public Spine.Skeleton skeleton;

    void Start()
    {
        skeletonAnimation = GetComponent<SkeletonAnimation>();
        spineAnimationState = skeletonAnimation.state;
        skeleton = skeletonAnimation.skeleton;
        StartCoroutine(Idle());
    }

    void Awake()
    {
        // Integer Range excludes the maximum, so the delay is 2 to 5 seconds.
        wait_time = Random.Range(2, 6);
        
    }
    void Update()
    {
        
    }

    IEnumerator Itme()
    {
        spineAnimationState.SetAnimation(0, itme, true);
        yield return new WaitForSeconds(wait_time);
        StartCoroutine(Idle());
    }

    IEnumerator Idle()
    {
        spineAnimationState.SetAnimation(0, idleAnimation, true);
        yield return new WaitForSeconds(wait_time);
        StartCoroutine(Itme());
    }
}
