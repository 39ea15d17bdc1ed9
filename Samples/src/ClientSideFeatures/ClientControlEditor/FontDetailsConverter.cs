/*
 * An expandable converter whose string conversion always yields an empty string, so a collapsed
 * font shows no summary; conversions to any other type pass to ExpandableObjectConverter
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Samples.ClientSideFeatures.ClientControlEditor
{
    public class FontDetailsConverter : ExpandableObjectConverter
    {

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object result = "";
            if (destinationType != typeof(string))
            {
                result = base.ConvertTo(context, culture, value, destinationType);
            }

            return result;
        }
    }
}
