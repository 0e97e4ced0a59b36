/*
 * Singleton random-number helper built on UnityEngine.Random. InitializeOnStart seeds the shared
 * generator, and GetRandom, the dice rolls and RandomLac all draw from it. TestRandom works apart
 * from these: it starts one thread per processor, and each thread counts 100000 draws from its own
 * System.Random into TestRandomMap.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Threading;
using System.Text;

// ReSharper disable once CheckNamespace
namespace MobileServerLib
{
    public class RandomHelper : SingletonFactory<RandomHelper>
    {

        private int TestDone = 0;

        private DateTime TestTime = DateTime.MinValue;

        private Dictionary<int, int> TestRandomMap = new Dictionary<int, int>();

        public RandomHelper()
            : base()
        {
        }

        override public void InitializeOnStart()
        {
            // The cast keeps only the low 32 bits of the tick count in the default unchecked
            // context.
            UnityEngine.Random.seed = (int)DateTime.Now.Ticks;
        }

        public int GetRandom(int low, int high)
        {
            return UnityEngine.Random.Range(low, high);
        }

        /// <summary>
        /// Range(int, int) excludes high, so draws are 0 to 99. A percent of 30 succeeds on 0 to
        /// 29, which is 30 of 100 outcomes; 0 or below never succeeds.
        /// </summary>
        public bool RollDicePercent(int yourPercent)
        {
            if (yourPercent >= 100)
            {
                return true;
            }
            return (this.GetRandom(0, 100) < yourPercent);
        }

        public bool RollDiceProbability(float yourProb)
        {
            return UnityEngine.Random.Range(0f, 1f) < yourProb;
        }

        /// <summary>
        /// Returns 0 to 99999, since the upper bound is excluded.
        /// </summary>
        public int RandomLac()
        {
            return this.GetRandom(0, 100000);
        }

        public void TestRandom()
        {
            var threads = System.Environment.ProcessorCount;
            for (var i = 0; i < threads; i++)
            {
                Thread t = new Thread(DoTestWork);
                t.Start();
            }
        }

        private void DoTestWork()
        {
            // Mixing the thread id with the tick count gives each thread a different seed even
            // when threads start in the same millisecond.
            var rng = new System.Random(Thread.CurrentThread.ManagedThreadId ^ Environment.TickCount);
            for (var i = 0; i < 100000; i++)
            {
                var val = rng.Next(1, 11);
                // Each thread draws from its own generator; writes to the shared Dictionary are
                // locked.
                lock (TestRandomMap)
                {
                    TestRandomMap.AddVal(val, 1, ExtensionHelper.Add2Values);
                }
            }

            // Wait for every thread to finish;
            Thread.Sleep(1000);

            // Output result;
            if (Interlocked.CompareExchange(ref TestDone, 1, 0) == 0)
            {
                // CompareExchange lets only the first thread that swaps TestDone from 0 to 1 build
                // the tally for keys 0 to 10. Later threads skip it.
                var builder = new StringBuilder();
                lock (TestRandomMap)
                {
                    for (var i = 0; i <= 10; i++)
                    {
                        builder.AppendLine(string.Format("{0}: {1} ", i, TestRandomMap.GetVal(i)));
                    }
                }
            }
        }
    }
}
