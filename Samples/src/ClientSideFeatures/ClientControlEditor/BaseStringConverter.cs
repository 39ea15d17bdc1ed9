/*
 * A base for string converters with a fixed list: both overrides return true, marking a subclass's
 * GetStandardValues list as supported and exclusive.
 */
using System.ComponentModel;

namespace Samples.ClientSideFeatures.ClientControlEditor
{
    public class BaseStringConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
