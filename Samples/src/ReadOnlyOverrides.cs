/*
 * A shared hook that makes a fixed set of properties read-only when the object shown is a
 * WebPropertyGrid or a Button. The static constructor fills the name table once per application
 * domain, and CheckProperty, which the sample pages attach, checks that table whenever the event
 * is raised.
 */
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Norsarex.WebPropertyGrid;

namespace Samples
{
    public static class ReadOnlyOverrides
    {
        /// <summary>
        /// Only the keys matter; CheckProperty tests whether a name is present, not the stored
        /// value.
        /// </summary>
        static Dictionary<string, bool> readOnlyProperties;

        static ReadOnlyOverrides()
        {
            readOnlyProperties = new Dictionary<string, bool>();
            // The chained assignment sets all 25 names to true in one statement; lookups use the
            // default case-sensitive comparer, so "Id" would not match "ID".
            readOnlyProperties["CausesValidation"] =
                readOnlyProperties["ChangedImageUrl"] =
                readOnlyProperties["ClientIDMode"] =
                readOnlyProperties["CommandArgument"] =
                readOnlyProperties["CommandName"] =
                readOnlyProperties["CollapsedImageUrl"] =
                readOnlyProperties["CustomClassPrefix"] =
                readOnlyProperties["DropdownImageUrl"] =
                readOnlyProperties["ErrorImageUrl"] =
                readOnlyProperties["ExpandCategories"] =
                readOnlyProperties["ExpandedImageUrl"] =
                readOnlyProperties["EnableTheming"] =
                readOnlyProperties["ID"] =
                readOnlyProperties["MaxPropertyCount"] =
                readOnlyProperties["MaxPropertyDepth"] =
                readOnlyProperties["PickerImageUrl"] =
                readOnlyProperties["PostBackUrl"] =
                readOnlyProperties["SkinID"] =
                readOnlyProperties["RenderDefaultStyleSheet"] =
                readOnlyProperties["RenderMode"] =
                readOnlyProperties["RenderResetStyleSheet"] =
                readOnlyProperties["UpdateMode"] =
                readOnlyProperties["ValidateRequestMode"] =
                readOnlyProperties["ValidationGroup"] =
                readOnlyProperties["ViewStateMode"] = true;
        }

        public static void CheckProperty(object sender, PropertyAttributesEventArgs e)
        {
            // The type comparison is exact, so a subclass of Button or of the grid stays editable.
            // E.g. the property "ID" on a Button with the description "The ID." becomes read-only,
            // with the description "[Read-only in sample] The ID.".
            if (e.ObjectType == typeof(WebPropertyGrid) || e.ObjectType == typeof(Button))
            {
                if (readOnlyProperties.ContainsKey(e.PropertyName))
                {
                    e.IsReadOnly = true;
                    e.Description = string.Format("[Read-only in sample] {0}", e.Description);
                }
            }
        }
    }
}
