namespace Samples.BasicFeatures.LoadFromWdds
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Norsarex.WebDrillDown.WebDrillDown WebDrillDown1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Literal Literal1;
    }
}
