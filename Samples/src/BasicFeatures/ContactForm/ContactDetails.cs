using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace Samples.BasicFeatures.ContactForm
{
    #region -- Sample Code --
    /// <summary>
    /// Tracks the contact details.
    /// </summary>
    public class ContactDetails
    {
        // Managed data objects of this class.
        private string firstName;
        private string lastName;
        private string address1;
        private string address2;
        private string city;
        private string state;
        /// <summary>
        /// Mobile is the default phone type; the string fields stay null until a setter succeeds.
        /// </summary>
        private PhoneType phoneType = PhoneType.Mobile;
        private string phoneNumber;
        private string zip;
        private string email;

        /// <summary>
        /// Checks if the specified field contains a value.
        /// Throws an exception if the field contains no data.
        /// </summary>
        /// <param name="fieldValue">The field value to check.</param>
        /// <param name="errorMessage">The message to display if the check fails.</param>
        /// <remarks>
        /// The message will display in the Validation Summary as well as the red
        /// star (*) next to the control on the form and a form error output if
        /// you use the ErrorMessage attribute of the RequiredFieldValidator control.
        /// </remarks>
        private void CheckRequiredValue(string fieldValue, string errorMessage)
        {
            // Check if the specified field is empty.
            // If (so), Then...
            if (string.IsNullOrEmpty(fieldValue))
            {
                // Both null and "" fail this check, while whitespace-only text passes. The message
                // travels in the FormatException.
                throw new FormatException(errorMessage);
            }
        }

        /// <summary>
        /// Checks if the specified field contains an valid value as specified by the regex pattern.
        /// </summary>
        /// <param name="fieldValue">The field value to check.</param>
        /// <param name="regexPattern">The pattern used to perform the validation.</param>
        /// <param name="errorMessage">The message to display if the check fails.</param>
        /// <remarks>
        /// The message will display in the Validation Summary as well as the red
        /// star (*) next to the control on the form and a form error output if
        /// you use the ErrorMessage attribute of the RegularExpressionValidator control.
        /// </remarks>
        private void CheckRegexPattern(string fieldValue, string regexPattern, string errorMessage)
        {
            // Check if the specified field value doesn't match the regex pattern.
            // If (so), Then...
            if (!Regex.IsMatch(fieldValue, regexPattern))
            {
                // Regex.IsMatch throws on a null input, so every setter runs CheckRequiredValue
                // before calling this.
                throw new FormatException(errorMessage);
            }
        }

        /// <summary>
        /// Your first name.
        /// </summary>
        /// <remarks>
        /// The "FirstName" maps to the RequiredFieldValidator control with an ID value of FirstNameRequiredFieldValidator.
        /// </remarks>
        [Category("Name"), DisplayName("First name"), Description("Your first name.")]
        public string FirstName
        {
            get { return firstName; }
            // The field is stored only after the check passes, so a rejected value leaves the
            // previous one in place.
            set
            {
                // Check if the value is missing.
                // If (so), Then...
                CheckRequiredValue(value, "Please enter your first name.");

                // Set the value.
                firstName = value;
            }
        }

        /// <summary>
        /// Your last name.
        /// </summary>
        /// <remarks>
        /// The "LastName" maps to the RequiredFieldValidator control with an ID value of LastNameRequiredFieldValidator.
        /// </remarks>
        [Category("Name"), DisplayName("Last name"), Description("Your last name.")]
        public string LastName
        {
            get { return lastName; }
            set
            {
                // Check if the value is missing.
                // If (so), Then...
                CheckRequiredValue(value, "Please enter your last name.");

                // Set the value.
                lastName = value;
            }
        }

        /// <summary>
        /// The first line of your address.
        /// </summary>
        /// <remarks>
        /// The "Address1" maps to the RequiredFieldValidator control with an ID value of Address1RequiredFieldValidator.
        /// </remarks>
        [Category("Address"), DisplayName("Address line 1"), Description("The first line of your address.")]
        public string Address1
        {
            get { return address1; }
            set
            {
                // Check if the value is missing.
                // If (so), Then...
                CheckRequiredValue(value, "Please enter the first line of your address.");

                // Set the value.
                address1 = value;
            }
        }

        /// <summary>
        /// The second line of your address (optional).
        /// </summary>
        [Category("Address"), DisplayName("Address line 2"), Description("The second line of your address (optional).")]
        public string Address2
        {
            get { return address2; }
            // Address line 2 is optional, so it has no check and accepts null or "".
            set { address2 = value; }
        }

        /// <summary>
        /// Your city name
        /// </summary>
        /// <remarks>
        /// The "City" maps to the RequiredFieldValidator control with an ID value of CityRequiredFieldValidator.
        /// </remarks>
        [Category("Address"), Description("Your city name.")]
        public string City
        {
            get { return city; }
            set
            {
                // Check if the value is missing.
                // If (so), Then...
                CheckRequiredValue(value, "Please enter your city name.");

                // Set the value.
                city = value;
            }
        }

        /// <summary>
        /// The abbreviation for your state.
        /// </summary>
        /// <remarks>
        /// The "State" maps to the RequiredFieldValidator control with an ID value of StateRequiredFieldValidator.
        /// </remarks>
        [Category("Address"), TypeConverter(typeof(StateConverter)), Description("The abbreviation for your state.")]
        public string State
        {
            get { return state; }
            set
            {
                // Check if the value is missing.
                // If (so), Then...
                CheckRequiredValue(value, "Please enter the abbreviation for your state.");

                // Set the value.
                state = value;
            }
        }

        /// <summary>
        /// Your phone type.
        /// </summary>
        [Category("Address"), DisplayName("Phone type"), Description("The type of phone used.")]
        public PhoneType PhoneType
        {
            get { return phoneType; }
            // The phone type is an enum and needs no validation.
            set { phoneType = value; }
        }

        /// <summary>
        /// Your phone number (format 555-555-1234).
        /// </summary>
        /// <remarks>
        /// The "PhoneNumber" maps to the RequiredFieldValidator control with an ID value of PhoneNumberRequiredFieldValidator
        /// and the RegularExpressionValidator control with an ID value of PhoneNumberRegularExpressionValidator.
        /// </remarks>
        [Category("Address"), DisplayName("Phone number"), Description("Your phone number (555-555-1234).")]
        public string PhoneNumber
        {
            get { return phoneNumber; }
            // The required check runs first so null never reaches the regex. The pattern takes
            // exactly "ddd-ddd-dddd", e.g. "555-555-1234", and rejects spaces and brackets.
            set
            {
                // Check the value is missing.
                // If (so), Then...
                CheckRequiredValue(value, "Please enter your phone number.");

                // Check if the value is in the correct format.
                // If (so), Then...
                CheckRegexPattern(value, "^(\\d{3}-){2}(\\d{4})$", "Please use format \"555-555-1234\".");

                // Set the value.
                phoneNumber = value;
            }
        }

        /// <summary>
        /// Your postal zip code.
        /// </summary>
        /// <remarks>
        /// The "ZIP" maps to the RequiredFieldValidator control with an ID value of ZIPRequiredFieldValidator
        /// and the RegularExpressionValidator control with an ID value of ZIPRegularExpressionValidator.
        /// </remarks>
        [Category("Address"), DisplayName("ZIP code"), Description("Your postal zip code.")]
        public string ZIP
        {
            get { return zip; }
            // Only "12345" or "12345-1234" is accepted; "1234" and "12345-12" are rejected.
            set
            {
                // Check if the value is missing.
                // If (so), Then...
                CheckRequiredValue(value, "Please enter your postal zip code.");

                // Check if the value is in the correct format.
                // If (so), Then...
                CheckRegexPattern(value, @"^(\d{5})(-\d{4})?$", "Please use format \"12345\" or \"12345-1234\".");

                // Set the value.
                zip = value;
            }
        }

        /// <summary>
        /// Your e-mail address.
        /// </summary>
        /// <remarks>
        /// The "Email" maps to the RequiredFieldValidator control with an ID value of EmailRequiredFieldValidator
        /// and the RegularExpressionValidator control with an ID value of EmailRegularExpressionValidator.
        /// </remarks>
        [Category("Address"), DisplayName("E-mail address"), Description("Your e-mail address.")]
        public string Email
        {
            get { return email; }
            set
            {
                // Check if the value is missing.
                // If (so), Then...
                CheckRequiredValue(value, "Please enter your e-mail address.");

                // Check if the value is in the correct format.
                // If (so), Then...
                CheckRegexPattern(value, @"^(.+)@(.+)\.(.+)$", "Please enter a valid e-mail address.");

                // Set the value.
                email = value;
            }
        }
    }
    #endregion
}
