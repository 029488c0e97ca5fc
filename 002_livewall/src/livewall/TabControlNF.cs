/*
 * Tab control whose window asks Windows to double-buffer its painting together with its child
 * controls to cut down flicker.
 */
using System.Windows.Forms;

namespace livewall
{
    class TabControlNF : TabControl
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
    }
}
