using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Text;

namespace Norsarex.PanelBar
{
    internal class DesignerMessageWindow : System.Windows.Forms.Form
    {
        private Designer designer;
        internal DesignerMessageWindow(Designer designer)
        {
            this.designer = designer;
        }
        /// <summary>
        /// The base handler runs first, then the result for the studio's two messages is taken from
        /// the designer, overwriting whatever the base set.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case Ox2C5.StudioOpenedMessage:
                    m.Result = (IntPtr)this.designer.OnStudioOpened((int)m.WParam, (int)m.LParam);
                    break;
                case Ox2C5.StudioSavedMessage:
                    m.Result = (IntPtr)this.designer.OnStudioSaved((int)m.WParam, (int)m.LParam);
                    break;
                default:

                    break;
            }
        }
    }
}
