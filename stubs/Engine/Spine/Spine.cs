// Stand-in for the Spine runtime's core (namespace Spine): no bones or meshes, only the animation state the game reads. The
// skeleton art is missing, so a data asset lists the clips asked of it, each taken to last one second.
using System;
using System.Collections.Generic;

namespace Spine
{
    public class Animation
    {
        public string Name;
        public float Duration;
    }

    public class SkeletonData
    {
        public List<Animation> Animations = new List<Animation>();

        public Animation FindAnimation(string animationName)
        {
            if (animationName == null)
                return null;
            foreach (Animation a in Animations)
                if (a.Name == animationName)
                    return a;
            Animation added = new Animation { Name = animationName, Duration = 1f };
            Animations.Add(added);
            return added;
        }
    }

    public class AnimationStateData
    {
        public SkeletonData SkeletonData;
    }

    public class Event
    {
        public string String;
    }

    public class Skeleton
    {
        public float A = 1f;
        public bool FlipX;
    }

    // One track: the clip playing, its time and how often it has completed. Complete fires each time a looping clip wraps
    // and once when a one-shot clip ends.
    public class AnimationState
    {
        public AnimationStateData Data;
        public float TimeScale = 1f;
        public event Action<AnimationState, int, int> Complete;
        public event Action<AnimationState, int, Spine.Event> Event;

        Animation current;
        bool loop;
        float time;
        int loops;

        public AnimationState(AnimationStateData data)
        {
            Data = data;
        }

        internal void SetAnimation(string animationName, bool loop)
        {
            current = Data.SkeletonData.FindAnimation(animationName);
            this.loop = loop;
            time = 0;
            loops = 0;
        }

        internal void Update(float delta)
        {
            Animation playing = current;
            if (playing == null || (!loop && loops > 0))
                return;
            time += delta * TimeScale;
            if (time >= playing.Duration * (loops + 1))
            {
                loops++;
                if (Complete != null)
                    Complete(this, 0, loops);
            }
        }
    }
}
