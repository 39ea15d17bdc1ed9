namespace Samples.SampleUsages.HardwareMonitor
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::Norsarex.WebPropertyGrid.WebPropertyGrid WebPropertyGrid1;

        protected global::System.Web.UI.Timer Timer1;

        protected global::System.Web.UI.WebControls.Label Label2;
    }
}
