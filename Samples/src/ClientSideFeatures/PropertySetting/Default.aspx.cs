/*
 * Shows two grids, each editing its own MealDetails. Both objects are new locals on every request
 * and get sample meals only on the first request, so on postbacks the grids receive instances that
 * this code does not fill. The page keeps no reference to either object after Page_Load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Norsarex.WebPropertyGrid;

namespace Samples.ClientSideFeatures.PropertySetting
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            MealDetails mealDetails = new MealDetails();
            MealDetails otherDetails = new MealDetails();

            if (!IsPostBack)
            {
                mealDetails.Breakfast = "Waffle with blueberries";
                mealDetails.Lunch = "Ham and cheese wrap";
                mealDetails.Snack = "Apple";
                mealDetails.Dinner = "Hamburger and fries";

                otherDetails.Breakfast = "Eggs and toast";
                otherDetails.Lunch = "Peanut butter and jelly sandwich";
                otherDetails.Snack = "Banana";
                otherDetails.Dinner = "Grilled chicken salad";
            }

            WebPropertyGrid1.SelectedObject = mealDetails;
            WebPropertyGrid2.SelectedObject = otherDetails;
        }
    }
}
