/*
 * Marks the inherited list of standard font sizes as exclusive rather than as a suggestion.
 */
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace Samples.ClientSideFeatures.ClientControlEditor
{
    public class ExclusiveFontUnitConverter : FontUnitConverter
    {
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
