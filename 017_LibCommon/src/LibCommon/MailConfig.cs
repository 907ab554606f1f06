/*
 * Carries the settings for reaching a mail server and sending from one address. They are held in
 * seven public read-write properties, and nothing checks their values.
 */
namespace LibCommon
{
    public class MailConfig
    {
        public string ProviderType { get; set; }
        public string ServerFullName { get; set; }
        public int ServerPort { get; set; }
        public bool ServerEnchription { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public string MailAddressToSendFrom { get; set; }

        /// <summary>
        /// Fills each string with a fixed value, the port with 0 and encryption with false, so no
        /// property starts out null.
        /// </summary>
        public MailConfig()
        {
            ProviderType = "BUBU";
            ServerFullName = "";
            ServerPort = 0;
            ServerEnchription = false;
            UserName = "";
            UserPassword = "";
            MailAddressToSendFrom = "";
        }

        /// <summary>
        /// Stores each argument exactly as passed, with no checks, so nulls and a zero or negative
        /// port are kept as well.
        /// </summary>
        public MailConfig(string providerType, string serverFullName, int serverPort, bool serverEnchription, string userName, string userPassword, string mailAddressToSendFrom)
        {
            ProviderType = providerType;
            ServerFullName = serverFullName;
            ServerPort = serverPort;
            ServerEnchription = serverEnchription;
            UserName = userName;
            UserPassword = userPassword;
            MailAddressToSendFrom = mailAddressToSendFrom;
        }
    }
}
