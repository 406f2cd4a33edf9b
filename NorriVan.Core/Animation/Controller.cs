/*
 * Drives every registered animation from one background thread that sleeps 1000 / FramesPerSecond
 * milliseconds between ticks. Animatable and BufferedAnimatable instances join the shared list
 * through Add, and leave it through Remove or when their Update returns true. Add, Remove and
 * Update all take the same spin lock. Timing comes from the Windows high-resolution performance
 * counter, and named Descriptors can be registered for lookup by category.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using NorriVan.DirectWin32;

namespace NorriVan.Core.Animation
{
    public static class Controller
    {
        /// <summary>
        /// Shared spring settings read by every buffered step: the fraction of the remaining gap
        /// added to velocity, and the factor of velocity kept from each tick to the next.
        /// </summary>
        public static float BufferedSpeed = 0.03f;
        public static float BufferedFriction = 0.85f;
        /// <summary>
        /// Read on every loop pass, so a change takes effect after the next sleep. The sleep is in
        /// whole milliseconds, so 60 gives 16 ms.
        /// </summary>
        public static int FramesPerSecond = 60;
        private static readonly List<IAnimatable> animations;
        /// <summary>
        /// Not readonly because SpinLock is a mutable struct, and on a readonly field each Enter
        /// and Exit would act on a copy.
        /// </summary>
        private static SpinLock spinLock;
        /// <summary>
        /// Counter ticks per second, read once at startup.
        /// </summary>
        private static readonly long timerFrequency;

        #region Initialization
        static Controller()
        {
            spinLock = new SpinLock();
            timerFrequency = GetPerformanceFrequency();
            categories = new Dictionary<string, Descriptor>();
            animations = new List<IAnimatable>();
            // IsBackground lets the process exit without waiting for this endless loop.
            new Thread(new ParameterizedThreadStart((x)=>
                {
                    while (true)
                    {
                        Thread.Sleep(1000 / FramesPerSecond);
                        Update();
                    }
                })) { IsBackground = true }.Start();
        }
        #endregion

        public static long PerformanceFrequency
        {
            get
            {
                return timerFrequency;
            }
        }

        public static long PerformanceCounter
        {
            get
            {
                long currentPerformanceCounter;
                Unmanaged.QueryPerformanceCounter(out currentPerformanceCounter);
                return currentPerformanceCounter;
            }
        }

        public static void Add(IAnimatable animation)
        {
            bool lockTaken = false;
            try
            {
                // A thread that already holds the lock, such as a listener running inside Update,
                // adds without entering again. lockTaken then stays false, so the finally leaves
                // the outer hold in place.
                if(!spinLock.IsHeldByCurrentThread)
                    spinLock.Enter(ref lockTaken);
                // Duplicates are ignored, so re-animating a running instance keeps a single entry.
                if (animations.IndexOf(animation)==-1)
                    animations.Add(animation);
            }
            finally
            {
                if (lockTaken) spinLock.Exit();
            }
        }

        public static void Remove(IAnimatable animation)
        {
            bool lockTaken = false;
            try
            {
                if (!spinLock.IsHeldByCurrentThread)
                    spinLock.Enter(ref lockTaken);
                animations.Remove(animation);
            }
            finally
            {
                if (lockTaken) spinLock.Exit();
            }
        }

        public static void Update()
        {

            bool lockTaken = false;
            try
            {
                if (!spinLock.IsHeldByCurrentThread)
                    spinLock.Enter(ref lockTaken);
                long currentTime = Controller.PerformanceCounter;
                // One timestamp for all animations keeps them in step within a frame. A copy is
                // walked, so an Update or listener may Add or Remove animations meanwhile; one
                // removed before its turn is not updated.
                foreach (IAnimatable animation in animations.ToArray())
                {
                    if (animations.Contains(animation) && animation.Update(currentTime))
                        animations.Remove(animation);
                }
            }
            finally
            {
                if (lockTaken) spinLock.Exit();
            }
        }

        private static long GetPerformanceFrequency()
        {
            long retval;
            Unmanaged.QueryPerformanceFrequency(out retval);
            return retval;
        }

        // Registered animation types
        private static readonly Dictionary<string, Descriptor> categories;

        public static void RegisterCategory(string name, Descriptor descriptor)
        {
            // Dictionary.Add throws on a name that is already registered.
            categories.Add(name, descriptor);
        }

        public static Descriptor GetCategoryDescriptor(string name)
        {
            Descriptor retval;
            if (categories.TryGetValue(name, out retval))
                return retval;

            // An unknown name yields Linear over 1000 ms.
            return new Descriptor { Type = AnimationType.Linear, Duration = 1000 };
        }
    }
}
