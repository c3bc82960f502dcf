using System;
using UnityEngine;
namespace Exploder.Utils
{
    class Hull2D
    {
        public static void Sort(Vector2[] array)
        {
            Array.Sort(array, (value0, value1) =>
            {
                int xCompare = value0.x.CompareTo(value1.x);
                if (xCompare != 0)
                    return xCompare;
                else
                    return value0.y.CompareTo(value1.y);
            });
        }
        public static void DumpArray(Vector2[] array)
        {
            foreach (Vector2 v in array)
            {
                Debug.Log("V: " + v);
            }
        }
        //http://www.codeproject.com/Articles/31130/Convex-Hull-Algorithm-Graham-Scan
        public static Vector2[] ChainHull2D(Vector2[] Pnts)
        {
            // Returns the convex hull in counter-clockwise order, with the first point repeated at
            // the end. Collinear points are dropped. Empty input gives an empty array, and a
            // single point gives that point.
            int PntCnt = Pnts.Length;
            //Usually the resulting hull has a match lower vertices, but allocate to be safe
            int k = 0;
            // The caller's array is sorted in place, by x and then by y.
            Sort(Pnts);

            // The lower hull holds at most n points and the upper hull adds at most n-1, so 2n
            // always fits.
            Vector2[] H = new Vector2[2 * PntCnt];

            for (int i = 0; i < PntCnt; i++)
            {
                // build lower hull

                // not enough points
                while (k >= 2)
                {
                    // r <= 0 is a right turn or a collinear point, so the last hull point is
                    // popped.
                    float r = Hull2DCross(ref H[k - 2], ref H[k - 1], ref Pnts[i]);

                    // test if vertex is within existing hull edge
                    if (r <= 0)
                        k--;
                    else
                        break;
                }
                H[k++] = Pnts[i];
            }

            // build upper hull
            for (int i = PntCnt - 2, t = k + 1; i >= 0; i--)
            {
                // not enough points
                while (k >= t)
                {
                    // k >= t stops the popping before it reaches back into the finished lower
                    // hull.
                    float r = Hull2DCross(ref H[k - 2], ref H[k - 1], ref Pnts[i]);

                    // test if vertex is within existing hull edge
                    if (r <= 0)
                        k--;
                    else
                        break;
                }
                H[k++] = Pnts[i];
            }

            //the allocated array could be way too large, so shrink it to fit
            Vector2[] retval = new Vector2[k];
            for (int i = 0; i < k; ++i)
                retval[i] = H[i];

            return retval;
        }

        static float Hull2DCross(ref Vector2 O, ref Vector2 A, ref Vector2 B)
        {
            // Cross product of OA and OB, positive for a left turn. With O=(0,0), A=(1,0) and
            // B=(0,1) it gives 1.
            return (A.x - O.x) * (B.y - O.y) - (A.y - O.y) * (B.x - O.x);
        }
    }
}
