namespace Watcher
{
    /// <summary>The kinds of events; each value is the index of its item in the events check lists.</summary>
    public enum AlertTypes
    {
        MEMORY_TYPE = 0,
        STORAGE_TYPE = 1,
        CPU_TYPE = 2,
        ERRORS_TYPE = 3,
        OFFLINE_TYPE = 4,
    }
}
