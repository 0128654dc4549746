using System.Drawing;

namespace RalroRa.Utilities
{
    public static class ImageUtils
    {
        /// <summary>
        /// Draws the update sign, at half size, over the bottom right corner of the image.
        /// </summary>
        public static void AddUpdateImage(ref Image image, Bitmap updateImage)
        {
            var result = new Bitmap(image);
            using (var graphics = Graphics.FromImage(result))
            {
                graphics.DrawImage(updateImage, result.Width / 2, result.Height / 2, result.Width / 2, result.Height / 2);
            }
            image = result;
        }
    }
}
