/*
 * TabControl that, at run time with MostraTab false, answers TCM_ADJUSTRECT itself with result 1
 * instead of passing it to the native control, in order to hide the tab headers; in the designer
 * every message passes through unchanged.
 */
using System;
using System.Windows.Forms;

namespace Utility.Controlli
{
    public class MyTab : TabControl
    {
        public bool MostraTab { get; set; }
        const int TCM_ADJUSTRECT = 0x1328;       

        protected override void WndProc(ref Message m)
        {
            if (this.DesignMode)
            {
                base.WndProc(ref m);
                return;
            }

            if (!this.MostraTab)
            {                
                if (m.Msg == TCM_ADJUSTRECT)
                {
                    //Forzo l'hidding dei TabPage
                    m.Result = (IntPtr)1;
                    return;
                }
            }


            base.WndProc(ref m);
        }
    }
}
