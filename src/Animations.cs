/*
 * Plays a shirt try-on animation on the local character from a background game fiber. Clear stops
 * the character's tasks at once.
 */
namespace EUPMenu
{
    using Rage;

    internal class Animations
    {
        static GameFiber animFiber;

        public static void PlayClothingPose(float blendSpeed, AnimationFlags flags)
        {
            // A call made while the previous fiber is still loading or playing is ignored, not
            // queued.
            if (animFiber != null)
                if (animFiber.IsAlive)
                    return;

            animFiber = GameFiber.StartNew(delegate
            {
                AnimationDictionary dict = new AnimationDictionary("clothingshirt");
                // The wait blocks only this fiber, not the caller.
                dict.LoadAndWait();

                Globals.PlayerPed.Tasks.PlayAnimation(dict, "try_shirt_base", blendSpeed, flags);
            });
        }
        public static void Clear()
        {
            Globals.PlayerPed.Tasks.ClearImmediately();
        }
    }
}
