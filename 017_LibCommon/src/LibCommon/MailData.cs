/*
 * Groups five strings that describe one named property, its importance, its description and its
 * value, tied to an identity.
 */
namespace LibCommon
{
    public class MailData
    {
        public string Identity { get; set; }
        public string PropertyName { get; set; }
        public string PropertyImportance { get; set; }
        public string PropertyDescription { get; set; }
        public string PropertyValue { get; set; }

        /// <summary>
        /// This is the only constructor, so all five values must be supplied and are stored as
        /// given. The public setters still let each one change later.
        /// </summary>
        public MailData(string identity, string propertyName, string propertyImportance, string propertyDescription, string propertyValue)
        {
            Identity = identity;
            PropertyName = propertyName;
            PropertyImportance = propertyImportance;
            PropertyDescription = propertyDescription;
            PropertyValue = propertyValue;
        }
    }
}
