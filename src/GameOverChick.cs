using UnityEngine;
using Spine;
using Spine.Unity;

public class GameOverChick : MonoBehaviour
{
    [SpineAnimation]
    public string Broken;

    SkeletonAnimation skeletonAnimation;
    public Spine.AnimationState spineAnimationState;
    public Skeleton skeleton;

    // Start is called before the first frame update
    void Start()
    {
        skeletonAnimation = GetComponent<SkeletonAnimation>();
        spineAnimationState = skeletonAnimation.state;
        skeleton = skeletonAnimation.skeleton;
        spineAnimationState.SetAnimation(0, Broken, true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
