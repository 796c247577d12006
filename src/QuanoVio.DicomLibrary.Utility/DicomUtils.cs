using System;
using System.Linq;
using System.Numerics;
using QuanoVio.Interface.LvImageFormat;

namespace QuanoVio.DicomLibrary.Utility
{
    public static class DicomUtils
    {
        /// <summary>New unique study, series and image UIDs and an accession number.</summary>
        public static LvImageInfo GenerateID()
        {
            return new LvImageInfo
            {
                StudyUID = NewUid(),
                SeriesUID = NewUid(),
                ImageUID = NewUid(),
                AccessionNO = DateTime.Now.ToString("yyMMddHHmmssfff")
            };
        }

        /// <summary>A UID under the 2.25 root, made from a new UUID.</summary>
        private static string NewUid()
        {
            return "2.25." + new BigInteger(Guid.NewGuid().ToByteArray().Concat(new byte[] { 0 }).ToArray());
        }
    }
}
