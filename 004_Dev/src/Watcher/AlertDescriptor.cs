/*
 * Turns an alert type string into an icon from Resources and keeps the description alongside it.
 * The match is exact and case-sensitive. Any string that is not listed, including null, falls to
 * the default alert icon.
 */
using System.Drawing;

namespace Watcher
{
    /// <summary>How an alert shows in the events log: the icon of its type and state, and its description.</summary>
    public class AlertDescriptor
    {
        /// <summary>
        /// Public fields. The image is chosen once, in the constructor.
        /// </summary>
        public Image image_res;
        public string description;

        public AlertDescriptor(string alert_type, string description)
        {
            this.description = description;
            // Example: "CPU_Warning" gives cpuY, while "cpu_warning" matches no case and gives
            // alert32a.
            switch (alert_type)
            {
                case "MEM_Warning": image_res = Properties.Resources.memY; break;
                case "MEM_Alert": image_res = Properties.Resources.memR; break;
                case "MEM_OK": image_res = Properties.Resources.memG; break;
                case "CPU_Warning": image_res = Properties.Resources.cpuY; break;
                case "CPU_Alert": image_res = Properties.Resources.cpuR; break;
                case "CPU_OK": image_res = Properties.Resources.cpuG; break;
                case "HDD_Warning": image_res = Properties.Resources.sdcardY; break;
                case "HDD_Alert": image_res = Properties.Resources.sdcardR; break;
                case "HDD_OK": image_res = Properties.Resources.sdcardG; break;
                // For errors, the yellow icon is keyed by "_Error" rather than the "_Warning"
                // suffix the other kinds use.
                case "ERR_Error": image_res = Properties.Resources.errY; break;
                case "ERR_Alert": image_res = Properties.Resources.errR; break;
                case "ERR_OK ": image_res = Properties.Resources.errG; break;
                case "LINEON": image_res = Properties.Resources.onlineG32; break;
                case "LINEOFF": image_res = Properties.Resources.onlineR32; break;
                default: image_res = Properties.Resources.alert32a; break;
            }
        }
    }
}
