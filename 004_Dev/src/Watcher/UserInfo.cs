/*
 * Holds one row of the users table as settable properties; IsAdmin is its only logic.
 */
using System;

namespace Watcher
{
    /// <summary>A Watch Dog user (table users); admins may edit users and hardware specs.</summary>
    public class UserInfo
    {
        public string LoginName { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Role { get; set; }
        public bool Enabled { get; set; }

        public UserInfo(string loginName, string fullName, string email, string phone, string role, bool enabled)
        {
            LoginName = loginName;
            FullName = fullName;
            Email = email;
            Phone = phone;
            Role = role;
            Enabled = enabled;
        }

        public bool IsAdmin()
        {
            // Role is trimmed and compared ignoring case, so " Admin " counts; a null Role gives
            // false.
            return string.Equals(Role?.Trim(), "admin", StringComparison.OrdinalIgnoreCase);
        }
    }
}
