/*
 * Describes a button's appearance for the grid to edit. The color properties use
 * ExclusiveWebColorConverter, BorderWidth draws its values from BorderWidthConverter, and Font is
 * an expandable sub-object shown through FontDetailsConverter.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI.WebControls;

namespace Samples.ClientSideFeatures.ClientControlEditor
{
    public class ButtonDetails
    {
        /// <summary>
        /// Colors that are never set stay Color.Empty, the struct's default value.
        /// </summary>
        private Color backColor;
        private Color borderColor;
        /// <summary>
        /// Defaults to BorderStyle.NotSet, the enum's zero value.
        /// </summary>
        private BorderStyle borderStyle;
        /// <summary>
        /// This is a string rather than a Unit; BorderWidthConverter supplies its allowed values,
        /// e.g. "2px".
        /// </summary>
        private string borderWidth;
        /// <summary>
        /// Created once with the object and never replaced, since Font has no setter; edits change
        /// the members of this instance.
        /// </summary>
        private FontDetails font = new FontDetails();
        private Color foreColor;
        private string text;

        [Category("Appearance"), Description("Color of the background of the control.")]
        [TypeConverter(typeof(ExclusiveWebColorConverter))]
        public Color BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                backColor = value;
            }
        }

        [Category("Appearance"), Description("Color of the border around the control.")]
        [TypeConverter(typeof(ExclusiveWebColorConverter))]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
            }
        }

        [Category("Appearance"), Description("Style of the border around the control.")]
        public BorderStyle BorderStyle
        {
            get
            {
                return borderStyle;
            }
            set
            {
                borderStyle = value;
            }
        }

        [Category("Appearance"), Description("Width of the border around the control.")]
        [TypeConverter(typeof(BorderWidthConverter))]
        public string BorderWidth
        {
            get
            {
                return borderWidth;
            }
            set
            {
                borderWidth = value;
            }
        }

        /// <summary>
        /// With no setter, callers change the font by editing members of the returned object;
        /// FontDetailsConverter renders the collapsed value as an empty string.
        /// </summary>
        [Category("Appearance"), Description("The font used for text within the control.")]
        [TypeConverter(typeof(FontDetailsConverter))]
        public FontDetails Font
        {
            get
            {
                return font;
            }
        }

        [Category("Appearance"), Description("Color of the text within the control.")]
        [TypeConverter(typeof(ExclusiveWebColorConverter))]
        public Color ForeColor
        {
            get
            {
                return foreColor;
            }
            set
            {
                foreColor = value;
            }
        }

        /// <summary>
        /// A plain string with no converter, so the setter stores any text, including null or
        /// empty.
        /// </summary>
        [Category("Appearance"), Description("The text to be shown on the button.")]
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
    }
}
