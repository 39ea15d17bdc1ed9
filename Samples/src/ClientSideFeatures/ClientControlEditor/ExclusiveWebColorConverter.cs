/*
 * Marks the inherited list of standard web colors as exclusive and leaves conversion itself to
 * WebColorConverter.
 */
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace Samples.ClientSideFeatures.ClientControlEditor
{
    public class ExclusiveWebColorConverter : WebColorConverter
    {
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
