namespace Monitor.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>Mono saves a setting not read in this run as empty (read back as "" next time): each is read first.</summary>
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
