using System.ComponentModel;

namespace Samples.BasicFeatures.PropertySorting
{
    #region -- Sample Code --
    /// <summary>
    /// A news-letter style address.
    /// </summary>
    [Description("Mailing address.")]
    public class MailAddress
    {
        // Managed data objects of this class.
        private string address2;
        /// <summary>
        /// Field order has no effect; the grid reads the properties.
        /// </summary>
        private string city;
        private string postalCode;
        private string firstName;
        private string lastName;
        private string title;
        private string address1;

        /// <summary>
        ///  Defines the mailing address to initially display.
        /// </summary>
        /// <param name="title">The mailing address recipients title.</param>
        /// <param name="firstName">The mailing address recipients first name.</param>
        /// <param name="lastName">The mailing address recipients last name.</param>
        /// <param name="address1">The mailing address first address line.</param>
        /// <param name="address2">The mailing address second address line.</param>
        /// <param name="city">The mailing address city.</param>
        /// <param name="postalCode">The mailing address zip code.</param>
        public MailAddress(string title, string firstName, string lastName, string address1, string address2, string city, string postalCode)
        {
            // The constructor stores its arguments without checks, so any of them may be null.
            this.title = title;
            this.firstName = firstName;
            this.lastName = lastName;
            this.address1 = address1;
            this.address2 = address2;
            this.city = city;
            this.postalCode = postalCode;
        }

        /// <summary>
        /// The address recipients title.
        /// </summary>
        [Category("Name"), Description("The address recipients title."), TypeConverter(typeof(TitleConverter))]
        public string Title
        {
            // TitleConverter supplies the choices for this property.
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// The address recipients first name.
        /// </summary>
        [Category("Name"), Description("The address recipients first name.")]
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        /// <summary>
        /// The address recipients last name.
        /// </summary>
        [Category("Name"), Description("The address recipients last name.")]
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }

        /// <summary>
        /// The first line of the recipients address.
        /// </summary>
        [Category("Address"), Description("The first line of the recipients address.")]
        public string Address1
        {
            get { return address1; }
            set { address1 = value; }
        }

        /// <summary>
        /// The second line of the recipients address.
        /// </summary>
        [Category("Address"), Description("The second line of the recipients address.")]
        public string Address2
        {
            get { return address2; }
            set { address2 = value; }
        }

        /// <summary>
        /// The recipients address city.
        /// </summary>
        [Category("Address"), Description("The recipients address city.")]
        public string City
        {
            get { return city; }
            set { city = value; }
        }

        /// <summary>
        /// The recipients address postal code.
        /// </summary>
        [Category("Address"), Description("The recipients address postal code.")]
        public string PostalCode
        {
            get { return postalCode; }
            set { postalCode = value; }
        }
    }
    #endregion
}
