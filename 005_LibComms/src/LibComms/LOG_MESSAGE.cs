namespace LibComms
{
    /// <summary>
    /// Requests sent to the displays on the logging port (UDP 16183). The displays' own log lines
    /// are [17, level, length, text] with level 18 DEBUG, 19 INFO, 20 ERROR, 21 FATAL, 27 WARN (99 = off).
    /// </summary>
    public enum LOG_MESSAGE : byte
    {
        LOG_LEVEL_REQUEST = 22,         // [22, level, ip]
        NETWORK_PERIOD_REQUEST = 23,    // [23, "ip@period"]
        HWARE_PERIOD_REQUEST = 24,      // [24, "ip@period"]
        LOG_TO_FILE = 25,               // [25, 0|1, ip]
        WAKE_UP = 26,                   // [26, ip]; ip "0.0.0.0" is every display
    }
}
