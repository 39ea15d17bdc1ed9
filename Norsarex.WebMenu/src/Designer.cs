using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Web.UI.Design;
using System.Xml;
using Microsoft.Win32;
using Norsarex.PanelBar;

namespace Norsarex.WebMenu
{
    /// <summary>
    /// Design-time support: keeps the menu's groups in the page markup, and offers a verb that
    /// opens the menu in the external studio program. The studio edits a state file and reports
    /// back through window messages to the hidden DesignerHostForm.
    /// </summary>
    public class Designer : ControlDesigner
    {
        private DesignerHostForm hostForm;
        private int studioWindow;

        /// <summary>
        /// The studio program named in the registry under the product's major version, or null.
        /// </summary>
        private string GetStudioProgram()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\Norsarex\\CSWebMenu.NET\\" + Ox2C5.MajorVersion + ".0"))
                {
                    object program = key == null ? null : key.GetValue("StudioProgram");
                    return program as string;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The state file the studio edits, named after the host form's handle so that designers
        /// do not share one.
        /// </summary>
        private string GetSourceFilePath()
        {
            string folder = Environment.GetEnvironmentVariable("allusersprofile");
            if (Ox2C5.IsNullOrEmpty(folder))
            {
                string program = GetStudioProgram();
                if (Ox2C5.IsNullOrEmpty(program) || program.LastIndexOf('\\') == -1)
                    return null;
                folder = program.Substring(0, program.LastIndexOf('\\'));
            }
            return folder + "\\Source_" + hostForm.Handle.ToInt32().ToString("x8") + ".wms";
        }

        private void OnStudioVerb(object sender, EventArgs e)
        {
            WebMenu menu = Component as WebMenu;
            if (menu == null || !menu.IsDesignMode())
                return;
            // An open studio is brought to the front rather than started again.
            if (studioWindow != 0)
            {
                ShowWindow(studioWindow, 9);
                if (SetForegroundWindow(studioWindow) != 0)
                    return;
                studioWindow = 0;
            }
            if (hostForm == null)
                hostForm = new DesignerHostForm(this);
            string program = GetStudioProgram();
            string sourceFile = GetSourceFilePath();
            if (Ox2C5.IsNullOrEmpty(program) || Ox2C5.IsNullOrEmpty(sourceFile))
                return;
            try
            {
                menu.SaveState(sourceFile);
                System.Diagnostics.Process.Start(program, "\"" + sourceFile + "\"");
            }
            catch
            {
                File.Delete(sourceFile);
            }
        }

        /// <summary>
        /// The studio has opened: wParam is its window. The licence is checked again, since the
        /// studio may have registered the product.
        /// </summary>
        internal int OnStudioOpened(int wParam, int lParam)
        {
            studioWindow = wParam;
            WebMenu menu = Component as WebMenu;
            if (menu != null && !menu.IsLicensed())
            {
                menu.CheckLicense();
                if (menu.IsLicensed())
                    UpdateDesignTimeHtml();
            }
            return Ox2C5.MessageHandled;
        }

        /// <summary>
        /// The studio has saved: the menu reloads the state file and the page is told it changed.
        /// </summary>
        internal int OnStudioSaved(int wParam, int lParam)
        {
            WebMenu menu = Component as WebMenu;
            string sourceFile = menu == null ? null : GetSourceFilePath();
            if (Ox2C5.IsNullOrEmpty(sourceFile))
                return 0;
            try
            {
                RaiseComponentChanging(null);
                menu.LoadState(sourceFile);
                RaiseComponentChanged(null, null, null);
            }
            catch
            {
                return 0;
            }
            UpdateDesignTimeHtml();
            return Ox2C5.MessageHandled;
        }

        /// <summary>
        /// The groups as markup inside the control's tag, with the tag prefix the page uses for it.
        /// </summary>
        public override string GetPersistInnerHtml()
        {
            WebMenu menu = Component as WebMenu;
            string markup = menu == null ? null : ControlPersister.PersistControl(menu);
            int tagStart = markup == null ? -1 : markup.IndexOf('<');
            int colon = tagStart == -1 ? -1 : markup.IndexOf(':', tagStart);
            if (colon == -1)
                return null;
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, null);
            if (!menu.WriteGroupsXml(writer, markup.Substring(tagStart + 1, colon - tagStart)))
                return null;
            writer.Flush();
            return Encoding.UTF8.GetString(stream.GetBuffer(), 0, (int)stream.Length);
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection verbs = new DesignerVerbCollection();
                verbs.Add(new DesignerVerb("Norsarex WebMenu Studio...", new EventHandler(OnStudioVerb)));
                return verbs;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (hostForm != null)
                    hostForm.Close();
                hostForm = null;
                // The studio is told to close before its handle is dropped.
                if (studioWindow != 0)
                    SendMessageA(studioWindow, Ox2C5.CloseStudioMessage, 0, 0);
                studioWindow = 0;
            }
            base.Dispose(disposing);
        }

        [DllImport("user32.dll")]
        static extern int SetForegroundWindow(int hWnd);

        [DllImport("user32.dll")]
        static extern int ShowWindow(int hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        static extern int SendMessageA(int hWnd, int iMsg, int wParam, int lParam);
    }
}
