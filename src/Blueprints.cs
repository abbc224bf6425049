/*
 * Three plain holder classes carry the settings used when generating forms: one per form field
 * (type, label, length, state, multi-line and date format text, position), one per
 * insensitive-field rule, and one per state permission entry. Each is filled by a constructor that
 * copies its arguments unchanged into private fields. Each property reads or writes exactly one
 * field with no checks, so null, empty, negative or duplicate values pass through as given. Every
 * class carries a form name string.
 */
namespace RazorAdministrationTool
{
    public class DefineTheAttributes
    {
        private string theFormName;
        private string attributeType;
        private string attributeLabel;
        /// <summary>
        /// length, state and both locations are plain ints with no range enforced; zero or negative
        /// values are stored exactly as passed.
        /// </summary>
        private int attributeLength;
        private int attributeState;
        /// <summary>
        /// the multi-line flag and the date format are kept as text rather than bool or DateTime,
        /// so whatever string the caller passes, including null, is returned unchanged.
        /// </summary>
        private string multiLines;
        private string dateFormat;
        private int xLocation;
        private int yLocation;
        // indicates the attributes of form fields to be generated
        public DefineTheAttributes(string theFormName, string attributeType,
            string attributeLabel, int attributeLength, int attributeState, string multiLines, string dateFormat, int xLocation, int yLocation)
        {
            this.theFormName = theFormName;
            this.attributeType = attributeType;
            this.attributeLabel = attributeLabel;
            this.attributeLength = attributeLength;
            this.attributeState = attributeState;
            this.multiLines = multiLines;
            this.dateFormat = dateFormat;
            this.xLocation = xLocation;
            this.yLocation = yLocation;

        }                                                                                        
        /// <summary>
        /// despite the get prefix, every property here also has a setter, so an instance can be
        /// changed after construction and every holder of the same reference sees the change.
        /// </summary>
        public string getTheFormName
        {
            get { return theFormName; }
            set { theFormName = value; }
        }
        public string getAttributeType
        {
            get { return attributeType; }
            set { attributeType = value; }
        }
        public string getAttributeLabel
        {
            get { return attributeLabel; }
            set { attributeLabel = value; }
        }
        public int getAttributeLength
        {
            get { return attributeLength; }
            set { attributeLength = value; }
        }
        public int getAttributeState
        {
            get { return attributeState; }
            set { attributeState = value; }
        }
        public string getMultiLines
        {
            get { return multiLines; }
            set { multiLines = value; }
        }
        public string getDateFormat
        {
            get { return dateFormat; }
            set { dateFormat = value; }
        }
        public int getXLocation
        {
            get { return xLocation; }
            set { xLocation = value; }
        }
        public int getYLocation
        {
            get { return yLocation; }
            set { yLocation = value; }
        }
    }

    /// <summary>
    /// with no access modifier this class is internal and usable only inside its own assembly,
    /// unlike the public DefineTheAttributes.
    /// </summary>
    class DefineTheInsensitives
    {
        private string theFormName;
        private string theAttribute;
        private string theValueOrState;
        private string theUsersRights;
        private string theInsensitiveField;
        /// <summary>
        /// all five parameters are strings assigned by position, so swapping two arguments at a
        /// call site still compiles and silently stores values in the wrong fields.
        /// </summary>
        public DefineTheInsensitives(string theFormName, string theAttribute,
            string theValueOrState, string theUsersRights, string theInsensitiveField)
        {
            this.theFormName = theFormName;
            this.theAttribute = theAttribute;
            this.theValueOrState = theValueOrState;
            this.theUsersRights = theUsersRights;
            this.theInsensitiveField = theInsensitiveField;
        }
        public string getTheFormName
        {
            get { return theFormName; }
            set { theFormName = value; }
        }
        public string getTheAttribute
        {
            get { return theAttribute; }
            set { theAttribute = value; }
        }
        public string getTheValueOrState
        {
            get { return theValueOrState; }
            set { theValueOrState = value; }
        }
        public string getTheUsersRights
        {
            get { return theUsersRights; }
            set { theUsersRights = value; }
        }
        public string getTheInsensitiveField
        {
            get { return theInsensitiveField; }
            set { theInsensitiveField = value; }
        }
    }

    class DefineThePermissions
    {
        private string theFormName;
        private string theState;
        /// <summary>
        /// the current state and the state to move to are separate strings; nothing checks that
        /// they differ or match any known state.
        /// </summary>
        private string theStateTo;
        private string theWho;
        private string theEmail;
        /// <summary>
        /// as with the other constructors, the five string arguments are positional, so their order
        /// at each call must follow this signature.
        /// </summary>
        public DefineThePermissions(string theFormName, string theState,
            string theStateTo, string theWho, string theEmail)
        {
            this.theFormName = theFormName;
            this.theState = theState;
            this.theStateTo = theStateTo;
            this.theWho = theWho;
            this.theEmail = theEmail;
        }
        public string getTheFormName
        {
            get { return theFormName; }
            set { theFormName = value; }
        }
        public string getTheState
        {
            get { return theState; }
            set { theState = value; }
        }
        public string getTheStateTo
        {
            get { return theStateTo; }
            set { theStateTo = value; }
        }
        public string getTheWho
        {
            get { return theWho; }
            set { theWho = value; }
        }
        public string getTheEmail
        {
            get { return theEmail; }
            set { theEmail = value; }
        }
    }
    
}
