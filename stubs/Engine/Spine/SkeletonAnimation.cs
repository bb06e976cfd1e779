// Stand-in for the Spine runtime's Unity components (global namespace): SkeletonDataAsset, SkeletonRenderer, SkeletonAnimation
// and BoneFollower. They draw nothing; SkeletonAnimation keeps the clip, loop and speed and runs its AnimationState each frame.
using System;
using UnityEngine;

public class SkeletonDataAsset : ScriptableObject
{
    Spine.SkeletonData skeletonData;

    public Spine.SkeletonData GetSkeletonData(bool quiet)
    {
        if (skeletonData == null)
            skeletonData = new Spine.SkeletonData();
        return skeletonData;
    }
}

public class SkeletonRenderer : MonoBehaviour
{
    public SkeletonDataAsset skeletonDataAsset;
    public bool controllerMaterialByOut;
    public Material[] repMaterials;
    // The stand-in never rebuilds its skeleton, so this never fires.
    public event Action<SkeletonRenderer> OnReset;

    Spine.Skeleton _skeleton;
    int skeletonOf;

    // Built for this component; a copy made by Instantiate (which copies every field) builds its own.
    public Spine.Skeleton skeleton
    {
        get
        {
            if (_skeleton == null || skeletonOf != GetInstanceID())
            {
                _skeleton = new Spine.Skeleton();
                skeletonOf = GetInstanceID();
            }
            return _skeleton;
        }
    }

    // The data asset the skeleton is built from; a blank one when none was set (the art is missing).
    internal Spine.SkeletonData SkeletonData
    {
        get
        {
            if (skeletonDataAsset == null)
                skeletonDataAsset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
            return skeletonDataAsset.GetSkeletonData(false);
        }
    }
}

public class SkeletonAnimation : SkeletonRenderer
{
    public bool loop;
    public float timeScale = 1f;
    public bool ignoreTimeScale;

    Spine.AnimationState _state;
    int stateOf;
    string _animationName;

    // Built for this component; a copy made by Instantiate builds its own and starts the clip it was copied with.
    public Spine.AnimationState state
    {
        get
        {
            if (_state == null || stateOf != GetInstanceID())
            {
                _state = new Spine.AnimationState(new Spine.AnimationStateData { SkeletonData = SkeletonData });
                stateOf = GetInstanceID();
                if (_animationName != null)
                    _state.SetAnimation(_animationName, loop);
            }
            return _state;
        }
    }

    public Spine.Skeleton Skeleton { get { return skeleton; } }

    // Setting a new name starts that clip from its beginning with the current loop flag; the same name again changes nothing;
    // null stops the clip.
    public string AnimationName
    {
        get { return _animationName; }
        set
        {
            if (value == _animationName)
                return;
            _animationName = value;
            state.SetAnimation(value, loop);
        }
    }

    void Update()
    {
        state.Update((ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime) * timeScale);
    }
}

public class BoneFollower : MonoBehaviour
{
    public SkeletonRenderer skeletonRenderer;
}
