/*
 * Scales an image into a new bitmap, either stretched to the size or fitted inside it with its
 * proportions kept, drawn with bicubic interpolation.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LibUtils
{
    public static class ImageExtensions
    {
        // A new bitmap of the image drawn into the given size: stretched, or fitted inside it keeping its ratio.
        public static Image ResizeImage(this Image image, Size size, bool keepRatio)
        {
            Size target = size;
            if (keepRatio && image.Width > 0 && image.Height > 0)
            {
                // The smaller ratio makes the image fit both ways: 200×100 into 50×50 gives
                // min(0.25, 0.5) = 0.25, so 50×25.
                double scale = Math.Min((double)size.Width / image.Width, (double)size.Height / image.Height);
                target = new Size(Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
            }
            // Each side is at least 1 pixel, so a zero or negative size still yields a bitmap.
            var result = new Bitmap(Math.Max(1, target.Width), Math.Max(1, target.Height));
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, result.Width, result.Height);
            }
            return result;
        }
    }
}
