/*
 * Loops the idle clip from Start, and plays squash once each time Squash is called while
 * AnimationPlay is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
using Spine.Unity.Examples;
using Spine;

public class SpineBee : MonoBehaviour
{
    public static SpineBee Instance;

    [SpineAnimation]
    public string idleAnimation;

    [SpineAnimation]
    public string squash;

    SkeletonAnimation skeletonAnimation;

    public bool AnimationPlay;

    public Spine.AnimationState spineAnimationState;
    public Spine.Skeleton skeleton;

    // Use this for initialization
    void Start()
    {
		skeletonAnimation = GetComponent<SkeletonAnimation>();
		spineAnimationState = skeletonAnimation.state;
		skeleton = skeletonAnimation.skeleton;
        spineAnimationState.SetAnimation(0, idleAnimation, true);
    }

    public void Squash()
    {
        
        StartCoroutine(Squashing());
    }
    
    IEnumerator Squashing()
    {
        // When AnimationPlay is false, the coroutine ends at once; the flag is cleared only after
        // the one-second wait, so another Squash during that second restarts squash.
        if(AnimationPlay == true)
        {
            spineAnimationState.SetAnimation(0, squash, false);
			// The squash clip gets one second before idle replaces it, whatever the clip's own
			// length.
			yield return new WaitForSeconds(1f);
			spineAnimationState.SetAnimation(0, idleAnimation, true);
            AnimationPlay = false;
        }
     

    }
    
    // Update is called once per frame
    void Update()
    {

    }
}
