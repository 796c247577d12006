using System.IO;
using System.Linq;

namespace QuanoVio.Interface.FilePath.ItemPath
{
    public static class DcmItemPath
    {
        /// <summary>The .dcm file of a data item's folder; null when there is none.</summary>
        public static string GetImagePathFrom(string dcmDir)
        {
            return Directory.Exists(dcmDir) ? Directory.GetFiles(dcmDir, "*.dcm").FirstOrDefault() : null;
        }
    }
}
