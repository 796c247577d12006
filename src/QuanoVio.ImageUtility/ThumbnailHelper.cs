using QuanoVio.DicomLibrary.Utility;

namespace QuanoVio.ImageUtility
{
    public static class ThumbnailHelper
    {
        /// <summary>Regenerates the thumbnail.jpg beside a DICOM image; false when there is no image.</summary>
        public static bool GenThumbnail(string imagePath)
        {
            return GenDcmThumbnail.Process(imagePath);
        }
    }
}
