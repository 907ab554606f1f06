/*
 * A plain record of one device row. The constructor copies its nine arguments into the public
 * fields of the same names.
 */
using System;

namespace LibCommon
{
    /// <summary>A display as it reports itself into the Watch Dog database (table devices).</summary>
    public class ReportDeviceInfo
    {
        public string serial;
        public string hw_type;
        public string ipaddress;
        public string screen_name;
        public string revision;
        public string apk_version;
        public int report_cycle;
        public string location;
        /// <summary>
        /// DateTimeOffset keeps the offset together with the update time.
        /// </summary>
        public DateTimeOffset updated;

        /// <summary>
        /// Most of the parameters are strings, so two swapped string arguments still compile; pass
        /// them in field order.
        /// </summary>
        public ReportDeviceInfo(string serial, string hw_type, string ipaddress, string screen_name, string revision,
            string apk_version, int report_cycle, string location, DateTimeOffset updated)
        {
            this.serial = serial;
            this.hw_type = hw_type;
            this.ipaddress = ipaddress;
            this.screen_name = screen_name;
            this.revision = revision;
            this.apk_version = apk_version;
            this.report_cycle = report_cycle;
            this.location = location;
            this.updated = updated;
        }
    }
}
