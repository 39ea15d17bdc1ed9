using System;
using Norsarex.WebPropertyGrid;

namespace Samples.Appearance.CustomizedAppearance
{
    #region -- Sample Code --
    /// <summary>
    /// The default 'code behind' for this sample.
    /// </summary>
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Event handler ~ Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Initialize the properties.
            WebPropertyGrid1.SelectedObject = WebPropertyGrid1;

            // Register an overrides delegate.
            WebPropertyGrid1.OverridePropertyAttributes += new OverridePropertyAttributesEventHandler(ReadOnlyOverrides.CheckProperty);
        }
    }
    #endregion
}
