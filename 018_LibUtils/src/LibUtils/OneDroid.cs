using System.Drawing;

namespace LibUtils
{
    /// <summary>The product's revisions ("nDroid") and design sizes.</summary>
    public static class OneDroid
    {
        public const int MaxRevision = 5;

        public static string DroidVersion(int revision)
        {
            if (revision < 0 || revision > MaxRevision)
            {
                return "Unknown";
            }
            return revision + "Droid";
        }

        /// <summary>Reads a design's width and height; false unless both are whole numbers above 0.</summary>
        public static bool SizeFromString(string width, string height, ref Size size)
        {
            if (!int.TryParse(width, out int w) || !int.TryParse(height, out int h) || w <= 0 || h <= 0)
            {
                return false;
            }
            size = new Size(w, h);
            return true;
        }
    }
}
