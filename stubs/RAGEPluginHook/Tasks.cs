// Stand-in for RAGE Plugin Hook's ped tasks: Rage.TaskInvoker, Rage.Task, Rage.AnimationDictionary and Rage.AnimationFlags.
using System;

namespace Rage
{
    public class TaskInvoker
    {
        internal TaskInvoker()
        {
        }

        public Task PlayAnimation(AnimationDictionary animationDictionary, string animationName, float blendInSpeed, AnimationFlags flags)
        {
            return new Task();
        }

        public Task GoStraightToPosition(Vector3 position, float speed, float heading, float distanceToSlideAt, int timeOut)
        {
            return new Task();
        }

        public void Clear()
        {
        }

        public void ClearImmediately()
        {
        }
    }

    public class Task
    {
        internal Task()
        {
        }
    }

    /// <summary>
    /// Every dictionary counts as loaded at once.
    /// </summary>
    public class AnimationDictionary
    {
        public AnimationDictionary(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public void LoadAndWait()
        {
        }
    }

    [Flags]
    public enum AnimationFlags
    {
        None = 0,
        Loop = 1,
        StayInEndFrame = 2,
        UpperBodyOnly = 16,
        SecondaryTask = 32
    }
}
