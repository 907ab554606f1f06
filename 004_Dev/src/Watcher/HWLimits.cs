namespace Watcher
{
    /// <summary>The hardware spec of a device type (table settings): RAM and storage in MB.</summary>
    public class HWLimits
    {
        public string hw_type;
        public int mem;
        public int hd;
    }
}
