namespace Samples.BasicFeatures.RenderModes
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Norsarex.WebPropertyGrid.WebPropertyGrid WebPropertyGrid1;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
