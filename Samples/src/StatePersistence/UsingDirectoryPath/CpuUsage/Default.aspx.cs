/*
 * Code-behind for a directory-path sample page. Page_Load passes its server utility and PanelBar1
 * to DirectoryPath.ConfigurePanelBar, which loads the state and picks the selected group.
 */
namespace Samples.StatePersistence.UsingDirectoryPath.CpuUsage
{
    using System;

    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Norsarex.PanelBar.PanelBar PanelBar1;

        protected void Page_Load(object sender, EventArgs e)
        {
            DirectoryPath.ConfigurePanelBar(this.Server, this.PanelBar1);
        }
    }
}
