/*
 * Sets up pages that live in sibling folders. It loads one state file from the parent folder, then
 * picks the selected group from the calling page's folder path.
 */
namespace Samples.StatePersistence.UsingDirectoryPath
{
    using System.IO;
    using System.Web;

    public static class DirectoryPath
    {
        public static void ConfigurePanelBar(HttpServerUtility server, Norsarex.PanelBar.PanelBar panelbar)
        {
            string physicalPath = server.MapPath(".");

            // The state file sits one level above the page's folder, so every sibling page loads
            // the same file.
            string parentPath = Directory.GetParent(physicalPath).FullName;
            panelbar.LoadState(Path.Combine(parentPath, "UsingDirectoryPath.pbs"));

            physicalPath = physicalPath.ToLower();
            // The path is lowercased, so matching ignores case. Because physicalmemory is tested
            // first, a path that holds both words selects group 1.
            if (physicalPath.IndexOf("physicalmemory") > 0)
            {
                panelbar.GroupSelected = "1";
            }
            else if (physicalPath.IndexOf("system") > 0)
            {
                panelbar.GroupSelected = "2";
            }
        }
    }
}
