/*
 * Tab control that intercepts the native display-rectangle adjustment message outside the
 * designer.
 */
using System;
using System.Windows.Forms;

namespace GalaxyWebInstaller
{
    class CustomTabControl : TabControl
    {
        private const int TCM_ADJUSTRECT = 0x1328;
        protected override void WndProc(ref Message m)
        {
            // Answering without calling base leaves the rectangle unadjusted, while designer mode
            // keeps normal handling.
            if (m.Msg == TCM_ADJUSTRECT && !this.DesignMode)
            {
                m.Result = new IntPtr(1);
            }
            else
                base.WndProc(ref m);
        }
    }
}
