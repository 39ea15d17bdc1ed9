/*
 * Enum of three phone kinds; Home, Mobile and Work take 0, 1 and 2, so Home is the default.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Samples.BasicFeatures.ContactForm
{
    public enum PhoneType
    {
        Home,
        Mobile,
        Work,
    }
}
