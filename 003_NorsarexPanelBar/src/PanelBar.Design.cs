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
        /// The base handler runs first, then the result for messages 1525 and 1526 is taken from
        /// the designer, overwriting whatever the base set.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            Message message = m;
            base.WndProc(ref message);
            m = message;
            switch (m.Msg)
            {
                case 1525:
                    m.Result = (IntPtr)this.designer.Ox386((int)m.WParam, (int)m.LParam);
                    break;
                case 1526:
                    m.Result = (IntPtr)this.designer.Ox8D2((int)m.WParam, (int)m.LParam);
                    break;
                default:

                    break;
            }
        }
    }
}
