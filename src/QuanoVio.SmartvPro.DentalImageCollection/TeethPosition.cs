/*
 * Translates a capture position, given as an LvTeethPos value or its integer form, into the list
 * of tooth numbers that position covers; the integer overload parses the number and defers to the
 * enum overload.
 */
using System;
using System.Collections.Generic;

namespace QuanoVio.SmartvPro.DentalImageCollection
{
    class TeethPosition
    {
        public static readonly TeethPosition teethPosition = new TeethPosition();

        /// <summary>
        /// Builds a new list on every call, so callers may change the result without affecting
        /// later lookups.
        /// </summary>
        public static List<int> GetPosList(LvTeethPos pos)
        {
            switch (pos)
            {
                // Occlusal flap positions give six numbers in two runs of three, e.g.
                // OcclusalFlap1 gives 16 to 18 and 46 to 48.
                case LvTeethPos.OcclusalFlap1:
                    return new List<int> { 16, 17, 18, 46, 47, 48 };
                case LvTeethPos.OcclusalFlap2:
                    return new List<int> { 14, 15, 16, 44, 45, 46 };
                case LvTeethPos.OcclusalFlap3:
                    return new List<int> { 24, 25, 26, 34, 35, 36 };
                case LvTeethPos.OcclusalFlap4:
                    return new List<int> { 26, 27, 28, 36, 37, 38 };
                // Apex positions give three or four numbers, and neighbouring sets can share a
                // number, e.g. 16 appears in both WholeMouthApex11 and WholeMouthApex12.
                case LvTeethPos.WholeMouthApex1:
                    return new List<int> { 12, 13, 14 };
                case LvTeethPos.WholeMouthApex2:
                    return new List<int> { 11, 12, 21, 22 };
                case LvTeethPos.WholeMouthApex3:
                    return new List<int> { 22, 23, 24 };
                case LvTeethPos.WholeMouthApex4:
                    return new List<int> { 42, 43, 44 };
                case LvTeethPos.WholeMouthApex5:
                    return new List<int> { 31, 32, 41, 42 };
                case LvTeethPos.WholeMouthApex6:
                    return new List<int> { 32, 33, 34 };
                case LvTeethPos.WholeMouthApex7:
                    return new List<int> { 24, 25, 26 };
                case LvTeethPos.WholeMouthApex8:
                    return new List<int> { 26, 27, 28 };
                case LvTeethPos.WholeMouthApex9:
                    return new List<int> { 34, 35, 36 };
                case LvTeethPos.WholeMouthApex10:
                    return new List<int> { 36, 37, 38 };
                case LvTeethPos.WholeMouthApex11:
                    return new List<int> { 16, 17, 18 };
                case LvTeethPos.WholeMouthApex12:
                    return new List<int> { 14, 15, 16 };
                case LvTeethPos.WholeMouthApex13:
                    return new List<int> { 46, 47, 48 };
                case LvTeethPos.WholeMouthApex14:
                    return new List<int> { 44, 45, 46 };
                // Any value not listed here yields an empty list rather than an error.
                default:
                    return new List<int>() { };
            }
        }
        public static List<int> GetPosList(int pos)
        {
            // Enum.Parse accepts a decimal string even without a matching named member, so such a
            // number reaches the default branch and returns an empty list.
            return GetPosList((LvTeethPos)Enum.Parse(typeof(LvTeethPos), pos.ToString()));
        }
    }
}
