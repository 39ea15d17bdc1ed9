namespace Samples.BasicFeatures.LoadFromWtss {
	public partial class Default {
		protected global::System.Web.UI.HtmlControls.HtmlHead head1;
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::Norsarex.WebTabSet.WebTabSet WebTabSet1;
		protected global::System.Web.UI.WebControls.Button Button1;
		protected global::System.Web.UI.WebControls.Literal Literal1;
	}
}
