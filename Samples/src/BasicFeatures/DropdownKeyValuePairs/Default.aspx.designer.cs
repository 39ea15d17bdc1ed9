namespace Samples.BasicFeatures.DropdownKeyValuePairs
{
    public partial class Default
    {
        // Controls declared in the page markup.
        protected global::System.Web.UI.HtmlControls.HtmlHead head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Norsarex.WebPropertyGrid.WebPropertyGrid WebPropertyGrid1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Literal Literal1;
        protected global::System.Web.UI.WebControls.Literal Literal2;
    }
}
