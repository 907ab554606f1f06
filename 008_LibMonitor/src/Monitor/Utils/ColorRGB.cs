// Compiled in 008 as Monitor.Utils and in 012 (MonitorApp.csproj defines MONITORAPP) as MonitorApp.Utils.
using System.Drawing;

#if MONITORAPP
namespace MonitorApp.Utils
#else
namespace Monitor.Utils
#endif
{
    public static class ColorRGB
    {
        /// <summary>The opposite colour, for text readable on a button of the given colour.</summary>
        public static Color Inverse(Color color)
        {
            return Color.FromArgb(color.A, 255 - color.R, 255 - color.G, 255 - color.B);
        }
    }
}
