// Stand-in for RAGE Plugin Hook's Rage.GameFiber: threads that take turns, one at a time, once a frame.
using System;
using System.Collections.Generic;
using System.Threading;
using Rage.Host;

namespace Rage
{
    public sealed class GameFiber
    {
        private const int MillisecondsPerFrame = 16;

        private static readonly object _sync = new object();
        private static readonly List<GameFiber> _fibers = new List<GameFiber>();
        private static readonly List<GameFiber> _started = new List<GameFiber>();
        private static long _frame;

        [ThreadStatic]
        private static GameFiber _current;

        private readonly ThreadStart _start;
        private readonly SemaphoreSlim _run = new SemaphoreSlim(0);
        private readonly SemaphoreSlim _paused = new SemaphoreSlim(0);
        private volatile bool _finished;
        private bool _hibernating;
        private long _resumeFrame;

        private GameFiber(ThreadStart start, string name)
        {
            _start = start;
            Name = name;
            Thread thread = new Thread(Body);
            thread.IsBackground = true;
            thread.Name = name ?? "GameFiber";
            thread.Start();
        }

        public string Name { get; }

        public bool IsAlive
        {
            get { return !_finished; }
        }

        public static GameFiber StartNew(ThreadStart start)
        {
            return StartNew(start, null);
        }

        /// <summary>
        /// The fiber first runs in the fiber phase of the next frame.
        /// </summary>
        public static GameFiber StartNew(ThreadStart start, string name)
        {
            GameFiber fiber = new GameFiber(start, name);
            lock (_sync)
            {
                _started.Add(fiber);
            }
            return fiber;
        }

        public static void Yield()
        {
            Current().Pause(_frame + 1);
        }

        /// <summary>
        /// Waits ms / 16 frames, at least one.
        /// </summary>
        public static void Wait(int ms)
        {
            // RAGE Plugin Hook waits by real time, but this stub counts whole frames. For example,
            // Wait(40) gives 40 / 16 = 2, so the fiber resumes two frames later.
            Current().Pause(_frame + Math.Max(1, ms / MillisecondsPerFrame));
        }

        /// <summary>
        /// Nothing in this stub clears the hibernating flag, so a fiber that hibernates never runs
        /// again. RAGE Plugin Hook resumes such a fiber when it is woken.
        /// </summary>
        public static void Hibernate()
        {
            GameFiber fiber = Current();
            fiber._hibernating = true;
            fiber.Pause(long.MaxValue);
        }

        /// <summary>
        /// The host's fiber phase: each live fiber that is due runs until it yields.
        /// </summary>
        internal static void RunFrame(long frame)
        {
            List<GameFiber> due;
            lock (_sync)
            {
                _frame = frame;
                _fibers.AddRange(_started);
                _started.Clear();
                _fibers.RemoveAll(f => f._finished);
                due = new List<GameFiber>(_fibers);
            }
            foreach (GameFiber fiber in due)
            {
                if (!fiber._finished && !fiber._hibernating && fiber._resumeFrame <= frame)
                {
                    fiber._run.Release();
                    fiber._paused.Wait();
                }
            }
        }

        private static GameFiber Current()
        {
            if (_current == null)
            {
                throw new InvalidOperationException("This can only be called from a GameFiber.");
            }
            return _current;
        }

        private void Pause(long resumeFrame)
        {
            _resumeFrame = resumeFrame;
            _paused.Release();
            _run.Wait();
        }

        private void Body()
        {
            _current = this;
            _run.Wait();
            try
            {
                _start();
            }
            catch (ThreadAbortException)
            {
                // The runtime ends background threads this way when the host exits.
            }
            catch (Exception e)
            {
                Output.Exception(e);
            }
            finally
            {
                _finished = true;
                _paused.Release();
            }
        }
    }
}
