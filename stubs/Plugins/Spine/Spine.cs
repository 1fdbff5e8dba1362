// Plain stand-in of the Spine runtime (namespaces Spine, Spine.Unity): nothing is drawn or posed; a
// SkeletonAnimation only keeps the name and loop flag of the animation it was told to play.
using UnityEngine;

namespace Spine
{
    public class Skeleton
    {
        public void SetToSetupPose() { }
    }

    public class AnimationState
    {
        internal string current;
        internal bool loop;

        public void ClearTracks() { current = null; }
    }
}

namespace Spine.Unity
{
    public class SkeletonRenderer : MonoBehaviour
    {
        public Spine.Skeleton Skeleton { get; } = new Spine.Skeleton();
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
        public bool loop;
        public Spine.AnimationState AnimationState { get; } = new Spine.AnimationState();

        public string AnimationName
        {
            get { return AnimationState.current; }
            set
            {
                if (value == AnimationState.current) return;
                AnimationState.current = string.IsNullOrEmpty(value) ? null : value;
                AnimationState.loop = loop;
            }
        }
    }

    public class SkeletonAnimator : SkeletonRenderer { }
}
