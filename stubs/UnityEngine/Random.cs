// Stand-in for the Unity engine's Random (UnityEngine); not the real engine.
using System;

namespace UnityEngine
{
    public static class Random
    {
        private static System.Random generator = new System.Random();

        /// <summary>
        /// Seeds the generator, so that tests get the same numbers each run.
        /// </summary>
        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>
        /// min inclusive, max exclusive; min when they are equal.
        /// </summary>
        public static int Range(int min, int max)
        {
            if (min == max)
            {
                return min;
            }
            if (max < min)
            {
                return generator.Next(max + 1, min + 1);
            }
            return generator.Next(min, max);
        }

        /// <summary>
        /// Both ends inclusive.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (float)generator.NextDouble() * (max - min);
        }

        /// <summary>
        /// A point in the circle of radius 1, evenly spread.
        /// </summary>
        public static Vector2 insideUnitCircle
        {
            get
            {
                var angle = generator.NextDouble() * 2.0 * Math.PI;
                var radius = Math.Sqrt(generator.NextDouble());
                return new Vector2((float)(Math.Cos(angle) * radius), (float)(Math.Sin(angle) * radius));
            }
        }
    }
}
