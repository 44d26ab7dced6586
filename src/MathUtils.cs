/*
 * Computes a point's distance from the origin, truncated to an integer.
 */
using System;
using System.Drawing;

namespace SolnoLio
{
    public class MathUtils
    {
        public static int magnitude(Point p)
        {
            return (int)Math.Sqrt(p.X * p.X + p.Y * p.Y);
        }
    }
}
