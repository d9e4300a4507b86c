// Stand-in for the Unity engine's Random (UnityEngine); not the real engine.
using System;

namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        // min inclusive, max exclusive.
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }

        // A point in the circle of radius 1, evenly spread.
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
