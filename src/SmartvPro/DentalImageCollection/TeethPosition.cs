using System;
using System.Collections.Generic;

namespace QuanoVio.SmartvPro.DentalImageCollection
{
    class TeethPosition
    {
        public static readonly TeethPosition teethPosition = new TeethPosition();

        public static List<int> GetPosList(LvTeethPos pos)
        {
            switch (pos)
            {
                case LvTeethPos.Bite_RightMolars:
                    return new List<int> { 16, 17, 18, 46, 47, 48 };
                case LvTeethPos.Bite_RightPremolars:
                    return new List<int> { 14, 15, 16, 44, 45, 46 };
                case LvTeethPos.Bite_LeftMolars:
                    return new List<int> { 24, 25, 26, 34, 35, 36 };
                case LvTeethPos.Bite_LeftPremolars:
                    return new List<int> { 26, 27, 28, 36, 37, 38 };
                case LvTeethPos.Bitewing_RightAnterior:
                    return new List<int> { 12, 13, 14 };
                case LvTeethPos.Bitewing_Anterior:
                    return new List<int> { 11, 12, 21, 22 };
                case LvTeethPos.Bitewing_LeftAnterior:
                    return new List<int> { 22, 23, 24 };
                case LvTeethPos.Bitewing_RightAnteriorAdult:
                    return new List<int> { 42, 43, 44 };
                case LvTeethPos.Bitewing_AnteriorAdult:
                    return new List<int> { 31, 32, 41, 42 };
                case LvTeethPos.Bitewing_LeftAnteriorAdult:
                    return new List<int> { 32, 33, 34 };
                case LvTeethPos.Bitewing_LeftMolars:
                    return new List<int> { 24, 25, 26 };
                case LvTeethPos.Bitewing_LeftPremolars:
                    return new List<int> { 26, 27, 28 };
                case LvTeethPos.Bitewing_RightMolars:
                    return new List<int> { 34, 35, 36 };
                case LvTeethPos.Bitewing_RightPremolars:
                    return new List<int> { 36, 37, 38 };
                case LvTeethPos.PA_RightMolars:
                    return new List<int> { 16, 17, 18 };
                case LvTeethPos.PA_RightPremolars:
                    return new List<int> { 14, 15, 16 };
                case LvTeethPos.PA_LeftMolars:
                    return new List<int> { 46, 47, 48 };
                case LvTeethPos.PA_LeftPremolars:
                    return new List<int> { 44, 45, 46 };
                default:
                    return new List<int>() { };
            }
        }
        public static List<int> GetPosList(int pos)
        {
            return GetPosList((LvTeethPos)Enum.Parse(typeof(LvTeethPos), pos.ToString()));
        }
    }
}
