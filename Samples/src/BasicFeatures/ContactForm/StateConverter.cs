using System.ComponentModel;

namespace Samples.BasicFeatures.ContactForm
{
    /// <summary>
    /// The type converter that limits the Contact - State property to the abbreviations of the US
    /// states and the District of Columbia.
    /// </summary>
    public class StateConverter : StringConverter
    {
        /// <summary>
        /// The collection of standard values.
        /// </summary>
        public static readonly string[] States = new string[] {
            "AK", "AL", "AR", "AZ", "CA", "CO", "CT", "DC", "DE", "FL", "GA", "HI", "IA", "ID", "IL", "IN", "KS",
            "KY", "LA", "MA", "MD", "ME", "MI", "MN", "MO", "MS", "MT", "NC", "ND", "NE", "NH", "NJ", "NM", "NV",
            "NY", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VA", "VT", "WA", "WI", "WV", "WY" };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(States);
        }
    }
}
