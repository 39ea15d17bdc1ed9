using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Norsarex.WebPropertyGrid;

namespace Samples.BasicFeatures.DropdownKeyValuePairs
{
    #region -- Sample Code --
    /// <summary>
    /// The default page for this sample.
    /// </summary>
    public partial class Default : System.Web.UI.Page
    {
        // Managed data variables for this class.
        DropdownDetails dropdownDetails = new DropdownDetails();

        /// <summary>
        /// Creates a HTML table used to the user the "conversion" process
        /// a PropertyGrid control converts an object to a string value.
        /// </summary>
        /// <param name="names">Name of the properties.</param>
        /// <param name="types">Type assigned to each property.</param>
        /// <param name="values">Converter definition of each property.</param>
        /// <remarks>
        /// This sample is different because the converter definition has
        /// both the key and value combined into a single string. The purpose
        /// is to show how to manage each ID-based name and value separately
        /// for properties that have dropdown selections.
        /// </remarks>
        private void OutputTableRows(List<string> names, List<string> types, List<string[]> values)
        {
            StringBuilder output = new StringBuilder();

            // Determine the maximum number of rows.
            int maxRows = 0;
            // The row count comes from the longest list; Product has 10 entries, so rows run from
            // -1 to 9.
            foreach (string[] selections in values)
            {
                if (maxRows < selections.Length)
                {
                    maxRows = selections.Length;
                }
            }

            // Create a string object of the table rows. (Includes the header row).
            for (int row = -1; row < maxRows; row++)
            {
                // Append the row tag.
                output.Append("<tr");

                // Set the row style based on the row.
                if (row == -1)
                {
                    // Row -1 holds the property names, row 0 the Key/Value headings, and later
                    // rows alternate shading by odd and even index.
                    output.Append(" style=\"background-color:#a0a0a0;color:white;");
                }
                else if (row == 0)
                {
                    output.Append(" style=\"background-color:#b8b8b8;color:white;");
                }
                else if (row % 2 == 1)
                {
                    output.Append(" style=\"background-color:#f0f0f0;");
                }
                else
                {
                    output.Append(" style=\"background-color:#d8d8d8;");
                }
                output.Append("\">");

                // Append the column entries. A "probe" is used because some
                // selection lists have different numbers of entries.
                for (int probe = 0; probe < names.Count; probe++)
                {
                    // Format the value based on the row type.
                    if (row == -1)
                    {
                        // Set the header row.
                        output.Append("<td colspan=\"2\" style=\"text-align:center;white-space:nowrap;\">");
                        // Names are appended raw, with an "s" added, e.g. "Products".
                        output.Append(names[probe]);
                        output.Append("s<br />(");
                        output.Append(types[probe]);
                        output.Append(")</td>");
                    }
                    else if (row == 0)
                    {
                        // Set the column headings.
                        output.Append("<td style=\"text-align:center;white-space:nowrap;\">");
                        output.Append("Key");
                        output.Append("</td>");
                        output.Append("<td style=\"text-align:center;white-space:nowrap;\">");
                        output.Append("Value");
                        output.Append("</td>");
                    }
                    else
                    {
                        // Parse the key and values...
                        string key = "";
                        string value = "";

                        string[] items = values[probe];
                        // Entries run by row index, so entry 0 (the placeholder) lands on the
                        // heading row and is never shown. Shorter lists pad with empty cells.
                        if (items.Length > row)
                        {
                            int divider = items[row].IndexOf(']');
                            // The key sits between '[' and the first ']'. For example,
                            // "[P101]Camcorder" has divider 5, giving key "P101" and value
                            // "Camcorder".
                            key = items[row].Substring(1, divider - 1);
                            value = items[row].Substring(divider + 1);
                        }

                        // Set the item entry.
                        output.Append("<td style=\"white-space:nowrap;\">&nbsp;");
                        output.Append(key);
                        output.Append("</td>");
                        output.Append("<td style=\"white-space:nowrap;\">");
                        output.Append(value);
                        output.Append("</td>");
                    }
                }

                // Append the row end tag.
                output.Append("</tr>");
            }

            // Set the output.
            Literal1.Text = output.ToString();
        }

        /// <summary>
        /// Creates a HTML formatted output of the selected values.
        /// </summary>
        /// <param name="names"></param>
        /// <param name="selections"></param>
        private void OutputSelectedValues(List<string> names, List<string> selections)
        {
            StringBuilder output = new StringBuilder();

            // Append each selection name and value.
            for (int probe = 0; probe < names.Count; probe++)
            {
                output.Append(names[probe]);
                output.Append(" = ");

                // Selections are matched to names by index, so both lists must be the same length
                // and in the same order.
                string selected = selections[probe];
                if (string.IsNullOrEmpty(selected))
                {
                    // Null or empty shows as "Not selected"; any other value is encoded.
                    output.Append("Not selected");
                }
                else
                {
                    output.Append(HttpUtility.HtmlEncode(selected));
                }

                output.Append("<br />");
            }

            Literal2.Text = output.ToString();
        }

        /// <summary>
        /// Creates the initial data results.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Initialize the properties.
            WebPropertyGrid1.SelectedObject = dropdownDetails;
        }

        /// <summary>
        /// Event handler ~ Page_LoadComplete
        /// </summary>
        protected void Page_LoadComplete(object sender, EventArgs e)
        {
            // Define the data for the table names.
            List<string> names = new List<string>();
            // The names, types, values and selections lists must all follow this converter order.
            names.Add(ProductConverter.Name);
            names.Add(ColorConverter.Name);
            names.Add(PaymentMethodConverter.Name);
            names.Add(PackageTypeConverter.Name);
            names.Add(DeliveryMethodConverter.Name);

            // Define the data for the table types.
            List<string> types = new List<string>();
            types.Add(ProductConverter.Type);
            types.Add(ColorConverter.Type);
            types.Add(PaymentMethodConverter.Type);
            types.Add(PackageTypeConverter.Type);
            types.Add(DeliveryMethodConverter.Type);

            // Define the data for the table resources.
            List<string[]> values = new List<string[]>();
            values.Add(ProductConverter.Values);
            values.Add(ColorConverter.Values);
            values.Add(PaymentMethodConverter.Values);
            values.Add(PackageTypeConverter.Values);
            values.Add(DeliveryMethodConverter.Values);

            // Define the data for the selected values.
            List<string> selections = new List<string>();
            selections.Add(dropdownDetails.Product);
            selections.Add(dropdownDetails.Color);
            selections.Add(dropdownDetails.PaymentMethod);
            selections.Add(dropdownDetails.PackageType);
            selections.Add(dropdownDetails.DeliveryMethod);

            // Output the data results.
            OutputTableRows(names, types, values);
            // This runs in LoadComplete, after Page_Load has attached dropdownDetails to the grid.
            OutputSelectedValues(names, selections);
        }
    }
    #endregion
}
