using System;
using System.Windows.Forms;

namespace Norsarex.WebMenu
{
    /// <summary>
    /// Hidden form that relays menu node clicks and right-clicks, sent as window messages, to the
    /// designer and returns its answer as the message result.
    /// </summary>
    internal class DesignerHostForm : System.Windows.Forms.Form   
    {
        private const int NodeClickMessage = 1525;
        private const int NodeRightClickMessage = 1526;

        Designer designer;

        internal DesignerHostForm(Designer designer) : base()
        {
            this.designer = designer;
        }

        protected override void WndProc(ref Message m)
        {
            // Default handling runs first, so the designer's value set below replaces whatever
            // result the base form gave.
            base.WndProc(ref m);

            switch (m.Msg)
            {
                case NodeClickMessage:
                    {
                        // WParam and LParam are both narrowed to int before being passed to the
                        // designer.
                        m.Result = (System.IntPtr)this.designer.OxA2E916A6((int)m.WParam, (int)m.LParam);                  
                        break;
                    }
                case NodeRightClickMessage:
                    {
                        m.Result = (System.IntPtr)this.designer.Ox70B655A4((int)m.WParam, (int)m.LParam);
                        break;
                    }
            }
        }
    }
}
