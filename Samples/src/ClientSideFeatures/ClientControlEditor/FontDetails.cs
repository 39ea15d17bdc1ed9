/*
 * Five font settings for a grid to edit: a name, a size and three flags. Name uses the framework's
 * FontNameConverter and Size uses ExclusiveFontUnitConverter, while the flags get default Boolean
 * handling.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;

namespace Samples.ClientSideFeatures.ClientControlEditor
{
	/// <summary>
	/// Summary description for FontDetails.
	/// </summary>
	public class FontDetails
	{
		/// <summary>
		/// Name starts as null and size as an empty FontUnit. The three flags are set to false
		/// explicitly, which is also their default.
		/// </summary>
		private string name;
		private FontUnit size;
		private bool bold = false;
		private bool italic = false;
		private bool underline = false;

		[Description("The preferred font to be used to render the control.")]
        [TypeConverter(typeof(FontNameConverter))]
        public string Name {
			get { return this.name; }
			set { this.name = value; }
		}

		[Description("The size of the font.")]
        [TypeConverter(typeof(ExclusiveFontUnitConverter))]
		public FontUnit Size {
			get { return this.size; }
			set { this.size = value; }
		}

		[Description("Whether the font is bold.")]
		public bool Bold {
			get { return this.bold; }
			set { this.bold = value; }
		}

		[Description("Whether the font is italic.")]
		public bool Italic {
			get { return this.italic; }
			set { this.italic = value; }
		}

		[Description("Whether the font is underlined.")]
		public bool Underline {
			get { return this.underline; }
			set { this.underline = value; }
		}
	}
}
