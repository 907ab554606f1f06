/*
 * Shared pixel tolerances and minimum sizes, plus helpers that inset rectangles.
 */
using System.Drawing;

namespace Designer.Behaviours
{
    class Utils
    {
        
        public static int TOLERANCE = 6;
        public static int MIN_HEIGHT = 10;
        public static int MIN_WIDTH = 10;


        public static Rectangle deflate(Rectangle initial, int pixels)
        {
            // Moves left and top in by pixels but keeps the right and bottom edges fixed.
            return new Rectangle(initial.Left + pixels, initial.Top + pixels, initial.Width - pixels, initial.Height - pixels);
        }
        public static Rectangle InBounds(Rectangle initial)
        {
            int tolTimesTwo = 2 * TOLERANCE;
            // The position of initial is ignored, so width 160 gives x 12, y 12, width 136.
            return new Rectangle(tolTimesTwo, tolTimesTwo, initial.Width - 2 * tolTimesTwo, initial.Height - 2 * tolTimesTwo);
        }
    }
}
