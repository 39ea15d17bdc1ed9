/*
 * Picks an ASP.NET theme from the "theme" query-string value before the page builds its controls,
 * then fills WebMenu1 from an XML menu file, so one menu definition is rendered with each theme's
 * skins.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Norsarex.WebMenu;

namespace Samples.Appearance.ThemesAndSkins
{
    public class Default : System.Web.UI.Page
    {
        protected HtmlHead head1;
        protected HtmlForm form1;
        protected WebMenu WebMenu1;

        /// <summary>
        /// Theme can only be assigned during PreInit, and ASP.NET throws InvalidOperationException
        /// if it is set later, so this choice cannot move into Page_Load.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {            
            String theme = Request.QueryString["theme"];
            if (theme != null)
            {
                switch (theme)
                {
                    case "shocking":
                        Theme = "Shocking";
                        break;
                    case "rose":
                        Theme = "Rose";
                        break;
                    case "marine":
                        Theme = "Marine";
                        break;
                    case "desert":
                        Theme = "Desert";
                        break;
                    // Matching is case-sensitive: "?theme=Rose" or any unknown value falls through
                    // to the Default theme, just as a missing parameter does.
                    default:
                        Theme = "Default";
                        break;
                }
            }
            else
                Theme = "Default";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            WebMenu1.LoadXml(Server.MapPath("ThemesAndSkins.wmx"));
        }
    }
}
