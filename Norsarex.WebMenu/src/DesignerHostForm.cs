using System;
using System.Windows.Forms;
using Norsarex.PanelBar;

namespace Norsarex.WebMenu
{
    /// <summary>
    /// Hidden form that relays the studio's opened and saved messages to the
    /// designer and returns its answer as the message result.
    /// </summary>
    internal class DesignerHostForm : System.Windows.Forms.Form   
    {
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
                case Ox2C5.StudioOpenedMessage:
                    {
                        // WParam and LParam are both narrowed to int before being passed to the
                        // designer.
                        m.Result = (System.IntPtr)this.designer.OnStudioOpened((int)m.WParam, (int)m.LParam);                  
                        break;
                    }
                case Ox2C5.StudioSavedMessage:
                    {
                        m.Result = (System.IntPtr)this.designer.OnStudioSaved((int)m.WParam, (int)m.LParam);
                        break;
                    }
            }
        }
    }
}
