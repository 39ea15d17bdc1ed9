using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;

namespace Samples.BasicFeatures.PropertySorting
{
    #region -- Sample Code --
    /// <summary>
    /// The base class for all converter objects for this sample.
    /// </summary>
    public abstract class BaseConverter : StringConverter
    {
        /// <summary>
        /// Gets the collection of selections allowed for the property.
        /// </summary>
        /// <returns></returns>
        public abstract string[] GetValues();

        /// <summary>
        /// From a list of standard values, checks whether the input value covers them all.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Check if it's supported.
            // If (so), Then...
            return (true);
        }

        /// <summary>
        /// From a list of standard values, checks whether the collection is exclusive.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Check if it's exclusive.
            // If (so), Then...
            return (true);
        }

        /// <summary>
        /// Gets the collection of standard values.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Return the standard values.
            string[] values = GetValues();
            // Since values are both supported and exclusive, the grid offers only the entries from
            // GetValues as a fixed dropdown. The subclass's static array is handed over directly.
            return (new StandardValuesCollection(values));
        }
    }
    #endregion
}
