/*
 * Three color strings that DataTypes exposes as its nested Object property. Each DisplayName adds
 * a space to its label. With no Category given, grouping is left to the grid.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;

namespace Samples.ClientSideFeatures.PropertyValidation
{
	public class SomeObject
	{
		/// <summary>
		/// Fields start null until they are set.
		/// </summary>
		private string colorA;
		private string colorB;
		private string colorC;
		
		[DisplayName("Color A")]
		[Description("Some color.")]
		public string ColorA
		{
			get
			{
				return this.colorA;
			}
			set
			{
				this.colorA = value;
			}
		}

		[Description("Some color.")]
        [DisplayName("Color B")]
		public string ColorB
		{
			get
			{
				return this.colorB;
			}
			set
			{
				this.colorB = value;
			}
		}

        [DisplayName("Color C")]
        [Description("Some color.")]
		public string ColorC
		{
			get
			{
				return this.colorC;
			}
			set
			{
				this.colorC = value;
			}
		}
	}
}
