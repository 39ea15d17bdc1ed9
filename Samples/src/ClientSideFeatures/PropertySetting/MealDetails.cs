/*
 * Four meal names held as strings, all in the Meals category, for a grid to show and edit. Each
 * property only stores and returns its field, with no checks.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;

namespace Samples.ClientSideFeatures.PropertySetting
{
	/// <summary>
	/// Summary description for MealDetails.
	/// </summary>
	public class MealDetails
	{
		private string breakfast;
		private string lunch;
		private string snack;
		private string dinner;

		/// <summary>
		/// No DisplayName is given, so the property names themselves serve as labels. Fields start
		/// null, so an unset meal reads as null rather than empty text.
		/// </summary>
		[Category("Meals")]
		[Description("Breakfast meal.")]
		public string Breakfast
		{
			get
			{
				return this.breakfast;
			}
			set
			{
				this.breakfast = value;
			}
		}

		[Category("Meals")]
		[Description("Lunch meal.")]
		public string Lunch
		{
			get
			{
				return this.lunch;
			}
			set
			{
				this.lunch = value;
			}
		}

		[Category("Meals")]
		[Description("Afternoon snack.")]
		public string Snack
		{
			get
			{
				return this.snack;
			}
			set
			{
				this.snack = value;
			}
		}

		[Category("Meals")]
		[Description("Dinner meal.")]
		public string Dinner
		{
			get
			{
				return this.dinner;
			}
			set
			{
				this.dinner = value;
			}
		}
	}
}
