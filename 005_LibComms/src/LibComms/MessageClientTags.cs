namespace LibComms
{
    /// <summary>
    /// One-byte remote commands on the messaging port (UDP 16180). The display acknowledges
    /// a command with [REMOTE_COMMAND, command].
    /// </summary>
    public enum MessageClientTags : byte
    {
        REBOOT = 0x0B,          // reboot the display
        REFRESH = 0x0C,         // restart the player app
        RESET = 0x0D,           // reset (drop) the current design
        REMOTE_COMMAND = 0x0E,  // acknowledge of a remote command
    }
}
