/*
 * An expandable converter that renders a SomeObject as its three colors in braces, e.g. values a,
 * b and c give "{a, b, c}"; the doubled braces in the format string are literal. Any other value
 * or destination type goes to the base converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Samples.ClientSideFeatures.PropertyValidation
{
    public class SomeConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object result;
            if (value is SomeObject && destinationType == typeof(string))
            {
                SomeObject someObject = value as SomeObject;
                result = string.Format("{{{0}, {1}, {2}}}", someObject.ColorA, someObject.ColorB, someObject.ColorC);
            }
            else
            {
                result = base.ConvertTo(context, culture, value, destinationType);
            }

            return result;
        }
    }
}
