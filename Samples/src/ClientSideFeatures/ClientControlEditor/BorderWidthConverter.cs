/*
 * Limits border widths to the six strings 0px through 5px, returned each time as a new collection
 * over the same static array.
 */
using System.ComponentModel;

namespace Samples.ClientSideFeatures.ClientControlEditor
{
    public class BorderWidthConverter : BaseStringConverter
    {
        private static string[] widths = { "0px", "1px", "2px", "3px", "4px", "5px" };

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(widths);
        }
    }
}
