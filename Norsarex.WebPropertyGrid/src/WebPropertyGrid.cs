/*
 * Builds a server control that lists the browsable properties of an object the page hands in,
 * opening nested objects through their type converters, and writes posted edits back into that
 * object. On a postback OnLoad reads the hidden "_Values" field and parses it with JsonParser into
 * postedValues. Apply then walks the entries from GetEntries, sets each changed editable property,
 * and records either the re-read text in appliedTexts or the innermost exception message in
 * errors. Render builds the entries again, and RenderGrid, RenderEntry and RenderEditor write a
 * table whose editors read those two dictionaries, so OnLoad must run before Render in the same
 * request. OnPreRender registers the script include, the postback reference and the style sheet
 * that the rendered markup uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Norsarex.PanelBar;
using Norsarex.WebDrillDown;

namespace Norsarex.WebPropertyGrid
{
    /// <summary>
    /// Shows the browsable properties of SelectedObject, by category or by name, and writes the
    /// visitor's edits back into the object the page hands over on each postback: after the page's
    /// Load, before LoadComplete and the click handlers. A setter that throws is counted in
    /// UpdateErrorCount and its message shown in ErrorColor, with the text kept for re-editing.
    /// </summary>
    [ComVisible(false)]
    [ToolboxData("<{0}:WebPropertyGrid runat=server></{0}:WebPropertyGrid>")]
    public class WebPropertyGrid : WebControl
    {
        /// <summary>How deep the grid opens sub-objects (a Font of a Style of an object is 3).</summary>
        private const int MaxDepth = 3;

        /// <summary>
        /// Created and initialized in the constructor and read only by Render, for the about text
        /// and the IsLicensed check.
        /// </summary>
        private LicenseInfo license;
        /// <summary>
        /// Kept only for this request, not in view state. When it is null, GetEntries yields no
        /// rows and Apply changes nothing.
        /// </summary>
        private object selectedObject;
        /// <summary>the posted text of each edited property, by its path ("Font.Bold")</summary>
        private Dictionary<string, object> postedValues;
        /// <summary>the message of each property whose update failed, by its path</summary>
        private Dictionary<string, string> errors = new Dictionary<string, string>();
        /// <summary>the text of each property set in this request, read back right after, by its path</summary>
        private Dictionary<string, string> appliedTexts = new Dictionary<string, string>();
        /// <summary>
        /// Starts at zero and is raised once for each setter that throws in Apply. Nothing else
        /// changes it.
        /// </summary>
        private int updateErrorCount;

        /// <summary>One property of the shown object or of one of its sub-objects.</summary>
        private class Entry
        {
            internal PropertyDescriptor Property;
            internal object Owner;
            /// <summary>
            /// Holds the property names from the selected object down, joined by dots. It is the
            /// key shared by postedValues, errors, appliedTexts and the data-name attribute.
            /// </summary>
            internal string Path;
            /// <summary>
            /// Description and ReadOnly come from the event args after OverridePropertyAttributes
            /// has run, so they may differ from the descriptor's own values.
            /// </summary>
            internal string Description;
            internal bool ReadOnly;
            /// <summary>
            /// Read once when the entry is built. Apply reads it again after a successful set.
            /// </summary>
            internal object Value;
            /// <summary>
            /// Zero for the selected object's own properties and one more for each nesting level.
            /// It drives the indent and the MaxDepth check.
            /// </summary>
            internal int Depth;
            /// <summary>
            /// Null marks a leaf. A list, even an empty one, means the value opens up, and such a
            /// row is never editable.
            /// </summary>
            internal List<Entry> Children;
        }

        public WebPropertyGrid()
        {
            // Initialized at construction, so the licence is ready before any Render.
            license = new LicenseInfo();
            license.Initialize();
        }

        #region Properties

        [Browsable(false)]
        public object SelectedObject
        {
            get { return selectedObject; }
            set { selectedObject = value; }
        }

        [Category("Behavior")]
        [DefaultValue(PropertySort.Categorized)]
        [Description("Sets whether the properties are shown by category or by name.")]
        public virtual PropertySort PropertySort
        {
            // Values set in markup or code persist in view state across postbacks. GetState
            // returns Categorized when nothing was stored.
            get { return GetState("PropertySort", PropertySort.Categorized); }
            set { ViewState["PropertySort"] = value; }
        }

        [Category("Behavior")]
        [DefaultValue(UpdateMode.PartialPageUpdate)]
        [Description("Sets when an edit is sent to the server.")]
        public virtual UpdateMode UpdateMode
        {
            // Rendered as its integer in data-updatemode. Any value other than None also makes
            // OnPreRender register a postback reference.
            get { return GetState("UpdateMode", UpdateMode.PartialPageUpdate); }
            set { ViewState["UpdateMode"] = value; }
        }

        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Sets whether the categories start open.")]
        public virtual bool ExpandCategories
        {
            // Decides both the starting class of each category expander and whether that
            // category's top-level rows start visible.
            get { return GetState("ExpandCategories", true); }
            set { ViewState["ExpandCategories"] = value; }
        }

        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Sets whether to render the default style sheet.")]
        public virtual bool RenderDefaultStyleSheet
        {
            // Checked only in OnPreRender to add the header link. Script mode writes its own link
            // whatever this says.
            get { return GetState("RenderDefaultStyleSheet", true); }
            set { ViewState["RenderDefaultStyleSheet"] = value; }
        }

        [Category("Behavior")]
        [DefaultValue(RenderMode.Html)]
        [Description("Sets whether the control writes its HTML or a script that writes it.")]
        public virtual RenderMode RenderMode
        {
            // In Script mode the whole buffered markup is written inside one document.write call.
            get { return GetState("RenderMode", RenderMode.Html); }
            set { ViewState["RenderMode"] = value; }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Red")]
        [TypeConverter(typeof(WebColorConverter))]
        [Description("The color of the values and messages of failed updates.")]
        public virtual Color ErrorColor
        {
            // Used for two things on a failed property: the text colour of the editor and the
            // colour of the message below it.
            get { return GetState("ErrorColor", Color.Red); }
            set { ViewState["ErrorColor"] = value; }
        }

        /// <summary>
        /// The number of property updates that failed in this request.
        /// </summary>
        [Browsable(false)]
        public int UpdateErrorCount
        {
            // Meant to be read after Load, for example in a click handler. It stays zero when
            // nothing was posted or every set succeeded.
            get { return updateErrorCount; }
        }

        /// <summary>
        /// Raised again each time GetEntries runs, which means once in OnLoad on a postback and
        /// once in Render, and for sub-object properties as well. A handler can change IsReadOnly
        /// and Description, and that change governs both the display and whether Apply writes.
        /// </summary>
        [Category("Action")]
        [Description("Raised for each property, before it is shown or updated.")]
        public event OverridePropertyAttributesEventHandler OverridePropertyAttributes;

        #endregion

        #region Implementation

        private T GetState<T>(string name, T defaultValue)
        {
            object value = ViewState[name];
            // A missing key reads as null, so defaultValue is returned. Any stored value is cast
            // to T.
            return value == null ? defaultValue : (T)value;
        }

        private bool IsDesignMode()
        {
            // Site is set only when the control is hosted in a designer, so at run time this
            // returns false.
            return Site != null && Site.DesignMode;
        }

        /// <summary>
        /// The properties of owner that a visitor may see, with their values and, for objects that
        /// open up (a Font, say), their own properties.
        /// </summary>
        private List<Entry> GetEntries(object owner, PropertyDescriptorCollection properties, string prefix, int depth)
        {
            List<Entry> entries = new List<Entry>();
            foreach (PropertyDescriptor property in properties)
            {
                // A non-browsable property is skipped together with everything beneath it, and it
                // raises no event.
                if (!property.IsBrowsable)
                {
                    continue;
                }
                // The args start from the descriptor's values, and any handler may change them
                // before they are copied into the entry.
                PropertyAttributesEventArgs args = new PropertyAttributesEventArgs(owner.GetType(), property.Name, property.IsReadOnly, property.Description);
                if (OverridePropertyAttributes != null)
                {
                    OverridePropertyAttributes(this, args);
                }
                Entry entry = new Entry();
                entry.Property = property;
                entry.Owner = owner;
                entry.Path = prefix + property.Name;
                entry.Description = args.Description;
                entry.ReadOnly = args.IsReadOnly;
                entry.Depth = depth;
                try
                {
                    // A getter that throws drops the property altogether: it gets no row and can
                    // take no edit. The event has already been raised for it.
                    entry.Value = property.GetValue(owner);
                }
                catch
                {
                    continue;
                }
                TypeConverter converter = property.Converter;
                // Children are built only for a non-null value whose converter exposes properties,
                // and only below MaxDepth. Entries at depth 3 never get children, so rows nest at
                // most four levels deep (depths 0 to 3).
                if (entry.Value != null && depth < MaxDepth && converter.GetPropertiesSupported())
                {
                    // The properties come from the converter rather than from TypeDescriptor, so
                    // the converter decides which sub-properties appear. Each child's Owner is
                    // entry.Value, so a set writes into that sub-object.
                    entry.Children = GetEntries(entry.Value, converter.GetProperties(entry.Value), entry.Path + ".", depth + 1);
                }
                entries.Add(entry);
            }
            return entries;
        }

        private List<Entry> GetEntries()
        {
            if (selectedObject == null)
            {
                return new List<Entry>();
            }
            // An empty prefix and depth 0 make top-level paths plain property names, such as
            // "Font". Their children then become "Font.Bold".
            return GetEntries(selectedObject, TypeDescriptor.GetProperties(selectedObject), "", 0);
        }

        private static string ToText(Entry entry)
        {
            if (entry.Value == null)
            {
                // A null value shows as an empty editor. Apply never treats that empty text as
                // unchanged.
                return "";
            }
            // The invariant culture matches the one ConvertFromString uses in Apply, so a value
            // such as "1.5" reads and writes the same whatever culture the server runs in.
            return entry.Property.Converter.ConvertToString(null, CultureInfo.InvariantCulture, entry.Value);
        }

        private static bool IsEditable(Entry entry)
        {
            // Three things make a property editable: it is not read-only after any override, it is
            // a leaf, and its converter accepts strings. Parent rows therefore always show as
            // plain text.
            return !entry.ReadOnly && entry.Children == null && entry.Property.Converter.CanConvertFrom(typeof(string));
        }

        /// <summary>
        /// Writes each posted text whose property holds another value (a null value counts as other
        /// than any text), so the object handed over gets the visitor's values whether it is new or
        /// kept from an earlier request.
        /// </summary>
        private void Apply(List<Entry> entries)
        {
            foreach (Entry entry in entries)
            {
                object posted;
                if (entry.Children != null)
                {
                    // A parent row is never set itself. Only its leaves are.
                    Apply(entry.Children);
                }
                else if (IsEditable(entry) && postedValues.TryGetValue(entry.Path, out posted) && posted is string)
                {
                    string text = (string)posted;
                    // Text that is already shown is skipped, so the setter does not run. For
                    // example, a posted "True" for a Bold that is already true changes nothing. A
                    // null value always goes through to the set.
                    if (entry.Value != null && ToText(entry) == text)
                    {
                        continue;
                    }
                    try
                    {
                        entry.Property.SetValue(entry.Owner, entry.Property.Converter.ConvertFromString(null, CultureInfo.InvariantCulture, text));
                        // The value is read again because a setter may store something other than
                        // what was posted. For example, a setter that clamps 150 to 100 leaves
                        // "100" in appliedTexts.
                        entry.Value = entry.Property.GetValue(entry.Owner);
                        appliedTexts[entry.Path] = ToText(entry);
                    }
                    catch (Exception exception)
                    {
                        // Reflection-based SetValue wraps a setter's exception, so the loop walks
                        // to the innermost one. Its message is the one recorded.
                        while (exception.InnerException != null)
                        {
                            exception = exception.InnerException;
                        }
                        // The entry keeps its old Value. RenderEditor looks up this path to show
                        // the failed text again, together with this message.
                        errors[entry.Path] = exception.Message;
                        updateErrorCount++;
                    }
                }
            }
        }

        /// <summary>
        /// The texts of the standard values other than null, with "[key]text" entries split into key
        /// and text.
        /// </summary>
        private static List<KeyValuePair<string, string>> GetChoices(TypeConverter converter)
        {
            List<KeyValuePair<string, string>> choices = new List<KeyValuePair<string, string>>();
            foreach (object value in converter.GetStandardValues())
            {
                // Null standard values are left out, so they never appear as choices.
                if (value == null)
                {
                    continue;
                }
                string text = converter.ConvertToString(null, CultureInfo.InvariantCulture, value);
                // Finds the first ']'. For example, "[fr]French" gives divider 3, the key "fr" and
                // the text "French".
                int divider = text.IndexOf(']');
                // Only texts from a KeyValueConverter are split. A text such as "]x" has divider 0
                // and stays whole, while "[]x" splits into an empty key and the text "x".
                if (converter is KeyValueConverter && text.StartsWith("[") && divider > 0)
                {
                    choices.Add(new KeyValuePair<string, string>(text.Substring(1, divider - 1), text.Substring(divider + 1)));
                }
                else
                {
                    // Every other choice uses its text as both the posted key and the shown label.
                    choices.Add(new KeyValuePair<string, string>(text, text));
                }
            }
            return choices;
        }

        private void RenderEditor(HtmlTextWriter writer, Entry entry)
        {
            TypeConverter converter = entry.Property.Converter;
            string text = ToText(entry);
            string error;
            // error stays null unless Apply failed for this path. Only Apply fills errors, so
            // postedValues is always set whenever this lookup succeeds.
            if (errors.TryGetValue(entry.Path, out error))
            {
                // The failed text stays in the editor for another try.
                text = (string)postedValues[entry.Path];
            }
            // A read-only or parent row gets only a span. It has no data-name, no choices and no
            // error styling.
            if (!IsEditable(entry))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgReadOnly");
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.WriteEncodedText(text);
                writer.RenderEndTag();
                return;
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgEditor");
            // data-name carries the same path that Apply looks up in postedValues.
            writer.AddAttribute("data-name", entry.Path);
            string applied;
            // Render builds the entries again from the object as it is now, so the two texts
            // differ only when the value changed between Apply and Render.
            if (appliedTexts.TryGetValue(entry.Path, out applied) && applied != text)
            {
                // The editor shows what the edit made of the value; the script posts the value the
                // object holds now until the visitor edits it again.
                writer.AddAttribute("data-value", text);
                text = applied;
            }
            // A failed property colours the editor itself, and the message below it as well.
            if (error != null)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ColorTranslator.ToHtml(ErrorColor));
            }
            // A CustomPickerAttribute turns off standard-value choices and adds a button after a
            // text box.
            bool picker = entry.Property.Attributes[typeof(CustomPickerAttribute)] != null;
            List<KeyValuePair<string, string>> choices = !picker && converter.GetStandardValuesSupported() ? GetChoices(converter) : new List<KeyValuePair<string, string>>();
            // Exclusive standard values become a select. Non-exclusive ones become a text box with
            // a datalist. With no choices at all, it is a plain text box.
            if (choices.Count > 0 && converter.GetStandardValuesExclusive())
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Select);
                // When the current text is not among the keys, for example a failed text or a
                // value outside the standard set, it is added at the top so the select still shows
                // it.
                if (!choices.Exists(delegate (KeyValuePair<string, string> choice) { return choice.Key == text; }))
                {
                    choices.Insert(0, new KeyValuePair<string, string>(text, text));
                }
                foreach (KeyValuePair<string, string> choice in choices)
                {
                    // The option whose key equals the text is selected. The key is
                    // attribute-encoded here and the label is encoded on the next line.
                    writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(choice.Key) + (choice.Key == text ? "\" selected=\"selected\">" : "\">"));
                    writer.WriteEncodedText(choice.Value);
                    writer.Write("</option>");
                }
                writer.RenderEndTag();
                // Colour and image keys show what is chosen beside the list.
                if (converter is ColorValueConverter)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgSwatch");
                    // The current text goes straight into the CSS background colour of the swatch.
                    writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, text);
                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                    writer.RenderEndTag();
                }
                else if (converter is ImageValueConverter)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgImage");
                    // The current text is used as the image source.
                    writer.AddAttribute(HtmlTextWriterAttribute.Src, text);
                    writer.AddAttribute(HtmlTextWriterAttribute.Alt, "");
                    writer.RenderBeginTag(HtmlTextWriterTag.Img);
                    writer.RenderEndTag();
                }
            }
            else
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
                writer.AddAttribute(HtmlTextWriterAttribute.Value, text);
                bool list = choices.Count > 0;
                if (list)
                {
                    // The id ClientID + "_" + path is the one given to the datalist just below,
                    // which ties the text box to its suggestions.
                    writer.AddAttribute("list", ClientID + "_" + entry.Path);
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
                if (list)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_" + entry.Path);
                    writer.RenderBeginTag("datalist");
                    foreach (KeyValuePair<string, string> choice in choices)
                    {
                        // Datalist options carry only the keys. The labels from GetChoices are not
                        // written here.
                        writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(choice.Key) + "\"></option>");
                    }
                    writer.RenderEndTag();
                }
                if (picker)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgPicker");
                    // The picker button carries the same data-name as its text box.
                    writer.AddAttribute("data-name", entry.Path);
                    writer.RenderBeginTag(HtmlTextWriterTag.Button);
                    writer.Write("&hellip;");
                    writer.RenderEndTag();
                }
            }
            if (error != null)
            {
                // The message is encoded and placed after the editor, inside the same value cell.
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgError");
                writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ColorTranslator.ToHtml(ErrorColor));
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.WriteEncodedText(error);
                writer.RenderEndTag();
            }
        }

        /// <summary>
        /// A row: the name (bold where the value differs from the property's default, linked to its
        /// help page) and the editor. Rows of a sub-object follow their parent, closed at first.
        /// </summary>
        private void RenderEntry(HtmlTextWriter writer, Entry entry, string category, bool open)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgProperty");
            writer.AddAttribute("data-path", entry.Path);
            // Every row carries its category, so rows can be matched to the category row that has
            // the same data-category. In alphabetical order that category is empty.
            writer.AddAttribute("data-category", category);
            writer.AddAttribute("data-title", entry.Property.DisplayName);
            writer.AddAttribute("data-description", entry.Description);
            if (!open)
            {
                // Closed rows are hidden inline. Sub-object rows are always passed closed.
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            DefaultValueAttribute defaultValue = (DefaultValueAttribute)entry.Property.Attributes[typeof(DefaultValueAttribute)];
            // Only properties with a DefaultValueAttribute can show as changed, and the comparison
            // uses object.Equals on the values. For example, DefaultValue(true) with a value of
            // true is not bold.
            bool changed = defaultValue != null && !object.Equals(defaultValue.Value, entry.Value);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, changed ? "cwpgName cwpgChanged" : "cwpgName");
            // The indent is 4 + 16 × Depth pixels: 4px at depth 0 and 36px at depth 2.
            writer.AddStyleAttribute(HtmlTextWriterStyle.PaddingLeft, (4 + 16 * entry.Depth) + "px");
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            if (entry.Children != null)
            {
                // The expander starts collapsed, which matches the children being rendered hidden.
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgExpander cwpgCollapsed");
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.RenderEndTag();
            }
            HelpLinkAttribute help = (HelpLinkAttribute)entry.Property.Attributes[typeof(HelpLinkAttribute)];
            if (help != null)
            {
                // The name links to the attribute's Url and opens in a new window.
                writer.AddAttribute(HtmlTextWriterAttribute.Href, help.Url);
                writer.AddAttribute(HtmlTextWriterAttribute.Target, "_blank");
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgHelp");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
            }
            writer.WriteEncodedText(entry.Property.DisplayName);
            if (help != null)
            {
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgValue");
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            RenderEditor(writer, entry);
            writer.RenderEndTag();
            writer.RenderEndTag();
            if (entry.Children != null)
            {
                // Children follow their parent's row as sibling rows in the same category, not
                // nested inside it.
                RenderEntries(writer, entry.Children, category, false);
            }
        }

        private void RenderEntries(HtmlTextWriter writer, List<Entry> entries, string category, bool open)
        {
            // The list is sorted in place by display name, ignoring case and using ordinal order,
            // at each level on its own. For example, "a", "B" and "c" keep that order.
            entries.Sort(delegate (Entry a, Entry b) { return string.Compare(a.Property.DisplayName, b.Property.DisplayName, StringComparison.OrdinalIgnoreCase); });
            foreach (Entry entry in entries)
            {
                RenderEntry(writer, entry, category, open);
            }
        }

        private void RenderGrid(HtmlTextWriter writer)
        {
            // Building the entries here shows the object after Apply and after any change the page
            // made later.
            List<Entry> entries = GetEntries();
            // Adds the control's own attributes, such as its id and style, to the outer div.
            AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgReset cwpgGrid");
            writer.AddAttribute("data-iwpgvv", "true");
            writer.AddAttribute("data-uniqueid", UniqueID);
            // The mode is written as its integer value, not its name.
            writer.AddAttribute("data-updatemode", ((int)UpdateMode).ToString());
            // Inside an UpdatePanel an immediate update is that panel's async postback.
            for (Control parent = Parent; parent != null; parent = parent.Parent)
            {
                if (parent is UpdatePanel)
                {
                    writer.AddAttribute("data-async", "true");
                    break;
                }
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgTable");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            // Alphabetical order gives one flat list with an empty category, and its top-level
            // rows are always visible.
            if (PropertySort == PropertySort.Alphabetical)
            {
                RenderEntries(writer, entries, "", true);
            }
            else
            {
                // Groups the entries by descriptor category. The SortedDictionary writes the
                // groups in the default string order.
                SortedDictionary<string, List<Entry>> categories = new SortedDictionary<string, List<Entry>>();
                foreach (Entry entry in entries)
                {
                    string category = entry.Property.Category;
                    if (!categories.ContainsKey(category))
                    {
                        categories[category] = new List<Entry>();
                    }
                    categories[category].Add(entry);
                }
                foreach (KeyValuePair<string, List<Entry>> category in categories)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgCategory");
                    writer.AddAttribute("data-category", category.Key);
                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "2");
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    // Each category row has a header spanning both columns. Its expander class and
                    // the visibility of its rows both follow ExpandCategories.
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, ExpandCategories ? "cwpgExpander cwpgExpanded" : "cwpgExpander cwpgCollapsed");
                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                    writer.RenderEndTag();
                    writer.WriteEncodedText(category.Key);
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                    RenderEntries(writer, category.Value, category.Key, ExpandCategories);
                }
            }
            writer.RenderEndTag();
            // The description area is written empty on the server.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "cwpgDescription");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            // The hidden field's name is exactly the form key that OnLoad reads on the next
            // postback.
            writer.AddAttribute(HtmlTextWriterAttribute.Name, ClientID + "_Values");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        private string GetResourceUrl(string name)
        {
            // Every resource is looked up under the "Norsarex.WebPropertyGrid." prefix on this
            // control's assembly.
            return Page.ClientScript.GetWebResourceUrl(typeof(WebPropertyGrid), "Norsarex.WebPropertyGrid." + name);
        }

        private void RegisterStyleSheet()
        {
            // Without a server-side head no link is added.
            if (Page.Header != null)
            {
                string href = GetResourceUrl("WebPropertyGrid.css");
                // Returns early when a link with the same href already exists, so several grids on
                // one page add only one style sheet.
                foreach (Control control in Page.Header.Controls)
                {
                    System.Web.UI.HtmlControls.HtmlLink existing = control as System.Web.UI.HtmlControls.HtmlLink;
                    if (existing != null && existing.Href == href)
                    {
                        return;
                    }
                }
                System.Web.UI.HtmlControls.HtmlLink link = new System.Web.UI.HtmlControls.HtmlLink();
                link.Href = href;
                link.Attributes.Add("rel", "stylesheet");
                link.Attributes.Add("type", "text/css");
                Page.Header.Controls.Add(link);
            }
        }

        #endregion

        #region EventsMethods

        /// <summary>
        /// The page's Load has run and handed over SelectedObject: the posted edits go into it now.
        /// The grid's own posted field is HTML-encoded JSON, so a "&lt;" typed in an editor never
        /// reaches request validation.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The form field is read only on a postback. Otherwise posted is null.
            string posted = Page != null && Page.IsPostBack ? Page.Request.Form[ClientID + "_Values"] : null;
            // A missing or empty field leaves postedValues null, and Apply is not called.
            if (!string.IsNullOrEmpty(posted))
            {
                // The field is decoded from HTML before it is parsed, which undoes the encoding
                // described above.
                postedValues = JsonParser.Parse(HttpUtility.HtmlDecode(posted));
                // Apply uses entries built now, so read-only overrides from
                // OverridePropertyAttributes limit writes as well as display.
                Apply(GetEntries());
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The include and the "iwpgKV();" startup call are registered only once per page,
            // however many grids it has. The startup script goes through ScriptManager.
            if (Page.ClientScript.IsClientScriptIncludeRegistered(typeof(WebPropertyGrid), "WebPropertyGrid.js") == false)
            {
                Page.ClientScript.RegisterClientScriptInclude(typeof(WebPropertyGrid), "WebPropertyGrid.js", GetResourceUrl("WebPropertyGrid.js"));
                ScriptManager.RegisterStartupScript(Page, typeof(WebPropertyGrid), "WebPropertyGrid.js", "iwpgKV();", true);
            }
            // Only grids whose UpdateMode is not None ask for the postback reference.
            if (UpdateMode != UpdateMode.None)
            {
                // Immediate updates post back through __doPostBack.
                Page.ClientScript.GetPostBackEventReference(this, "");
            }
            // Adds the header link only when the default style sheet is wanted.
            if (RenderDefaultStyleSheet)
            {
                RegisterStyleSheet();
            }
        }

        /// <summary>
        /// The about text, the licence notice and the grid; in script mode the same, written by
        /// document.write together with the grid's script and style sheet.
        /// </summary>
        protected override void Render(HtmlTextWriter output)
        {
            if (IsDesignMode())
            {
                // The designer gets a placeholder, and none of the runtime markup is written.
                Assistant.RenderDesignPlaceholder(this, output);
                return;
            }
            // The markup is built into a buffer first, so that Script mode can wrap it whole.
            StringWriter html = new StringWriter();
            HtmlTextWriter writer = new HtmlTextWriter(html, "");
            if (RenderMode == RenderMode.Script)
            {
                // Script mode puts its own style sheet link and script tag inside the buffered
                // markup.
                writer.Write("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + GetResourceUrl("WebPropertyGrid.css") + "\" />");
                writer.Write("<script type=\"text/javascript\" src=\"" + GetResourceUrl("WebPropertyGrid.js") + "\"></script>");
            }
            writer.Write("\r\n" + license.GetAboutText(true) + "\r\n");
            // When Assistant.kVLicenseMode is 0 the first notice pair is written. Otherwise an
            // unlicensed control gets the second pair, and a licensed one gets neither.
            if (Assistant.kVLicenseMode == 0)
            {
                writer.Write("<div style=\"font-weight:bold;\">" + Assistant.Decode("Fwbmvbujpo") + "</div><div>" + Assistant.Decode("Nvtu!opu!cf!vtfe!jo!qspevdujpo/") + "</div>");
            }
            else if (!license.IsLicensed())
            {
                writer.Write("<div style=\"font-weight:bold;\">" + Assistant.Decode("Op!Mjdfotf") + "</div><div>" + Assistant.Decode("Qmfbtf!tff!zpvs!sfhjtusbujpo!f.nbjm/") + "</div>");
            }
            RenderGrid(writer);
            writer.Write("\r\n<!-- End WebPropertyGrid -->\r\n");
            if (RenderMode == RenderMode.Script)
            {
                ScriptWriter script = new ScriptWriter(output, null);
                script.Write("document.write(\"");
                // Escaping is on only while the buffered markup is written. The quotes of the
                // document.write wrapper itself stay literal.
                script.SetEscaping(true);
                script.Write(html.ToString());
                script.SetEscaping(false);
                script.Write("\");\r\n");
            }
            else
            {
                // In Html mode the buffered markup is copied to the output unchanged.
                output.Write(html.ToString());
            }
        }

        #endregion
    }
}
