namespace Monitor.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>Mono saves a setting not read in this run as empty (read back as "" next time): each is read first.</summary>
        public override void Save()
        {
            // Under Mono, a setting not read in this run would be saved empty.
            global::LibCommon.CollectedExtensions.ReadEach(this);
            base.Save();
        }
    }
}
