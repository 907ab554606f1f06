namespace Watcher
{
    /// <summary>An alert rule of a user (table user_alerts): which events of which devices to send, and how.</summary>
    public class UserAlert
    {
        public string Name { get; set; }
        public string SelectedEventsStr { get; set; }
        public string Comms { get; set; }
        public string SelectedSerialsStr { get; set; }
        public string UserName { get; set; }
        public bool Enabled { get; set; }

        public UserAlert(string name, string selectedEventsStr, string comms, string selectedSerialsStr, string userName, bool enabled)
        {
            Name = name;
            SelectedEventsStr = selectedEventsStr;
            Comms = comms;
            SelectedSerialsStr = selectedSerialsStr;
            UserName = userName;
            Enabled = enabled;
        }
    }
}
