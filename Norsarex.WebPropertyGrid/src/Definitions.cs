using System;
using System.ComponentModel;

namespace Norsarex.WebPropertyGrid
{
    /// <summary>
    /// The order of the properties: in categories, or by name alone.
    /// </summary>
    public enum PropertySort
    {
        Categorized = 0,
        Alphabetical = 1
    }

    /// <summary>
    /// When an edit reaches the server: with the page's next postback, at once in the background
    /// (an async postback inside an UpdatePanel), or at once by posting the whole page back.
    /// </summary>
    public enum UpdateMode
    {
        None = 0,
        PartialPageUpdate = 1,
        FullPostBack = 2
    }

    /// <summary>
    /// How a property with a custom picker is edited: a text box beside the picker button.
    /// </summary>
    public enum PickerStyle
    {
        Textbox = 0
    }

    /// <summary>
    /// What the control writes: its HTML, or a script that writes it (for a page served as
    /// JavaScript and included with a script tag).
    /// </summary>
    public enum RenderMode
    {
        Html = 0,
        Script = 1
    }

    public delegate void OverridePropertyAttributesEventHandler(object sender, PropertyAttributesEventArgs e);

    /// <summary>
    /// Raised for each property before it is shown or updated, so that the page can make it read-only
    /// or change its description.
    /// </summary>
    public class PropertyAttributesEventArgs : EventArgs
    {
        private Type objectType;
        private string propertyName;
        private bool isReadOnly;
        private string description;

        public PropertyAttributesEventArgs(Type objectType, string propertyName, bool isReadOnly, string description)
        {
            this.objectType = objectType;
            this.propertyName = propertyName;
            this.isReadOnly = isReadOnly;
            this.description = description;
        }

        /// <summary>The type of the object that holds the property.</summary>
        public Type ObjectType
        {
            get { return objectType; }
        }

        public string PropertyName
        {
            get { return propertyName; }
        }

        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set { isReadOnly = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
    }

    /// <summary>
    /// A page that explains the property; the grid links its name to it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class HelpLinkAttribute : Attribute
    {
        private string url;

        public HelpLinkAttribute(string url)
        {
            this.url = url;
        }

        public string Url
        {
            get { return url; }
        }
    }

    /// <summary>
    /// The property is edited in a text box with a picker button beside it, which page script can
    /// answer.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CustomPickerAttribute : Attribute
    {
        private PickerStyle style;

        public CustomPickerAttribute(PickerStyle style)
        {
            this.style = style;
        }

        public PickerStyle Style
        {
            get { return style; }
        }
    }

    /// <summary>
    /// A fixed list of "[key]text" entries: the grid lists each text, and the property gets the key.
    /// Derived converters supply the entries through GetStandardValues.
    /// </summary>
    public class KeyValueConverter : StringConverter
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

    /// <summary>
    /// Entries whose keys are colours: the grid shows the chosen colour beside the list.
    /// </summary>
    public class ColorValueConverter : KeyValueConverter
    {
    }

    /// <summary>
    /// Entries whose keys are image URLs: the grid shows the chosen image beside the list.
    /// </summary>
    public class ImageValueConverter : KeyValueConverter
    {
    }
}
