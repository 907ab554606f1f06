/*
 * A plain record of one alert row. The constructor copies each argument into the public field of
 * the same name.
 */
using System;

namespace LibCommon
{
    /// <summary>An alert a display reported into the Watch Dog database (table alerts).</summary>
    public class ReportDeviceAlert
    {
        public string serial;
        public string screen_name;
        public string alert_type;
        public int value;
        public string description;
        /// <summary>
        /// DateTimeOffset keeps the sender's offset together with the time.
        /// </summary>
        public DateTimeOffset date;

        public ReportDeviceAlert(string serial, string screen_name, string alert_type, int value, string description, DateTimeOffset date)
        {
            this.serial = serial;
            this.screen_name = screen_name;
            this.alert_type = alert_type;
            this.value = value;
            this.description = description;
            this.date = date;
        }
    }
}
