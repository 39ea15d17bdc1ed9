/*
 * Describes the look of a box (colors, border, padding, text and font) as properties a grid can
 * edit. The parameterless constructor only borrows a FontInfo from a new Style and leaves every
 * other field at its type default. Create then assigns values that match each DefaultValue
 * attribute. DefaultValue assigns nothing by itself, so callers wanting those values should use
 * Create rather than new.
 */
using System;
using System.Web;
using System.Drawing;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace Samples.BasicFeatures.RenderModes
{
    public class BoxDetails
    {
        private Color backColor;
        private Color borderColor;
        private BorderStyle borderStyle;
        private Unit borderWidth;
        /// <summary>
        /// Exposed read-only through Font, so callers change it through its Bold, Name and Size
        /// members and cannot swap it for another instance.
        /// </summary>
        private FontInfo font;
        private Color foreColor;
        private Unit padding;
        private String text;

        [DefaultValue(typeof(Color), "LightGoldenrodYellow")]
        [Category("Colors")]
        [Description("Color of the background of the box.")]
        public Color BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; }
        }

        [DefaultValue(typeof(Color), "Gray")]
        [Category("Colors")]
        [Description("Color of the border around the box.")]
        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }

        [DefaultValue(typeof(BorderStyle), "Solid")]
        [Category("Border")]
        [Description("Style of the border around the box.")]
        public BorderStyle BorderStyle
        {
            get { return this.borderStyle; }
            set { this.borderStyle = value; }
        }

        /// <summary>
        /// The converter parses the string "2" into a Unit; a bare number parses as pixels, which
        /// matches the int 2 set in Create.
        /// </summary>
        [DefaultValue(typeof(Unit), "2")]
        [Category("Border")]
        [Description("Width of the border around the box.")]
        public Unit BorderWidth
        {
            get { return this.borderWidth; }
            set { this.borderWidth = value; }
        }

        [Category("Contents")]
        [Description("The font used for text within the box.")]
        public FontInfo Font
        {
            get { return this.font; }
        }

        [DefaultValue(typeof(Color), "DarkSlateBlue")]
        [Category("Colors")]
        [Description("Color of the text within the box.")]
        public Color ForeColor
        {
            get { return this.foreColor; }
            set { this.foreColor = value; }
        }

        [DefaultValue(typeof(Unit), "10")]
        [Category("Contents")]
        [Description("Padding for the text within the box.")]
        public Unit Padding
        {
            get { return this.padding; }
            set { this.padding = value; }
        }

        [DefaultValue("My ASPX Object")]
        [Category("Contents")]
        [Description("The text displayed inside the box.")]
        public String Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        public BoxDetails()
        {
            // Nothing else reads this Style; it stays reachable only through the FontInfo taken
            // from it.
            Style style = new Style();

            this.font = style.Font;
        }

        public static BoxDetails Create()
        {
            BoxDetails details = new BoxDetails();

            // Colors
            details.BackColor = Color.LightGoldenrodYellow;
            details.BorderColor = Color.Gray;
            details.ForeColor = Color.DarkSlateBlue;

            // Border
            details.BorderStyle = BorderStyle.Solid;
            // The int converts implicitly to a pixel Unit, so this is 2 px; Padding below becomes
            // 10 px the same way.
            details.BorderWidth = 2;

            // Box contents
            details.Padding = 10;
            details.Text = "My ASPX Object";

            // Text font
            details.Font.Bold = true;
            details.Font.Name = "Arial";
            details.Font.Size = FontUnit.Small;

            return details;
        }
    }
}
