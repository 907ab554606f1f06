using System.Collections.Generic;
using System.Linq;

namespace LibCommon
{
    /// <summary>
    /// One bulletin-board (BB) area of a display: its name and its place on the screen.
    /// AllClients holds the areas last reported by each display, keyed by its IP address.
    /// </summary>
    public class BBClientInfo
    {
        public static Dictionary<string, List<BBClientInfo>> AllClients = new Dictionary<string, List<BBClientInfo>>();

        public string Name { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public BBClientInfo(string name, int x, int y, int width, int height)
        {
            Name = name;
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public static List<string> getIPs()
        {
            return AllClients.Keys.ToList();
        }

        public static List<string> getClientNames(string ipAddress)
        {
            List<BBClientInfo> clients;
            if (!AllClients.TryGetValue(ipAddress, out clients) || clients == null)
            {
                return new List<string>();
            }
            return clients.Select(c => c.Name).ToList();
        }

        public static BBClientInfo getOneClientInfo(string ipAddress, string name)
        {
            List<BBClientInfo> clients;
            if (!AllClients.TryGetValue(ipAddress, out clients) || clients == null)
            {
                return null;
            }
            return clients.FirstOrDefault(c => c.Name == name);
        }
    }
}
