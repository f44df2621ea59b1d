/*
 * Turns a list of grid segments into pixel points. Each segment's grid point is scaled by 100 and
 * followed by a second point one grid step away, in the line's single direction. LineDirectionData
 * is the segment record, compared by its point and length. LineDraw owns the list: AddSegment
 * appends to it, ClearSegments empties it, and GeneratePoints reads it in insertion order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace IGSSdefines
{
    public struct LineDirectionData
    {
        public int len;
        public Point IabPoint;

        /// <summary>
        /// Equality needs both the grid point and len to match; the ref overload avoids copying the
        /// struct.
        /// </summary>
        public bool Equals(LineDirectionData other)
        {
            if (this.IabPoint.Equals(other.IabPoint) && (this.len == other.len)) return true;
            return false;
        }
        public bool Equals(ref LineDirectionData other)
        {
            if (this.IabPoint.Equals(other.IabPoint) && (this.len == other.len)) return true;
            return false;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is LineDirectionData))
            {
                return false;
            }
            LineDirectionData other = (LineDirectionData)obj;
            if (this.IabPoint.Equals(other.IabPoint) && (this.len == other.len)) return true;
            return false;
        }

        /// <summary>
        /// XOR of the two field hashes, consistent with Equals because both compared fields feed
        /// it.
        /// </summary>
        public override int GetHashCode()
        {
            return len.GetHashCode() ^ IabPoint.GetHashCode();
        }
    }

    #region RELEASE
    public enum DIRECTION
    {
        UP = 0,
        RIGHT,
        DOWN,
        LEFT
    }
    #endregion

    //The core class
    #region RELEASE
    public class LineDraw
    {
        /// <summary>
        /// One direction for the whole line, applied to every segment in GeneratePoints.
        /// </summary>
        public DIRECTION direction;
        public List<LineDirectionData> segments;
        public Point start;
        public uint color;

        public LineDraw()
        {
            segments = new List<LineDirectionData>();
        }

        public void AddSegment(LineDirectionData ldd)
        {
            segments.Add(ldd);
        }

        public void ClearSegments()
        {
            segments.Clear();
        }

        public List<Point> GeneratePoints()
        {
            List<Point> ret = new List<Point>();
            Point p;


            // p10 is 10 and pRest is 90, so the two offsets always add up to one full POINT_SIZE
            // step.
            const int POINT_SIZE = 100; 
            int p10 = (int)Math.Floor((decimal)POINT_SIZE/10);
            int pRest = POINT_SIZE-p10; // makes sure thatthe rest is correct even if its not devidible by 10.

            foreach (LineDirectionData ldd in segments)
            {
                // Point is a struct, so the copy already added stays put while p is offset to make
                // the second point. For example, IabPoint (2, 3) with UP yields (200, 300) and
                // then (200, 400).
                p = new Point(ldd.IabPoint.X * POINT_SIZE, ldd.IabPoint.Y * POINT_SIZE);
                ret.Add( p );

                switch (direction)
                {
                    // UP adds to Y and DOWN subtracts from it; LEFT adds to X and RIGHT subtracts
                    // from it. A direction value outside these four adds only the first point.
                    case DIRECTION.UP:
                        p.Offset(0, p10);
                       p.Offset(0,pRest);
                        ret.Add(p);
                        break;
                    case DIRECTION.LEFT:
                        p.Offset(p10, 0);
                       p.Offset(pRest,0);
                        ret.Add(p);
                        break;
                    case DIRECTION.DOWN:
                        p.Offset(0, -( p10 ));
                       p.Offset(0,( -pRest ));
                        ret.Add(p);
                        break;
                    case DIRECTION.RIGHT:
                        p.Offset(-( p10 ), 0);
                       p.Offset(( -pRest ),0);
                        ret.Add(p);
                        break;
                }

            }
            return ret;
        }
    }
    #endregion
}
