/*
 * Five car body styles numbered 0 to 4 in order; Small is the default.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Samples.SampleUsages.PartialPageUpdates
{
    public enum StyleType
    {
        Small,
        Midsize,
        Large,
        Luxury,
        Sports
    }
}
