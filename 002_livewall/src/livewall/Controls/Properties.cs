/*
 * Holds a bitmap handle, which is zero until set, next to a drawing Image.
 */
using System;
using System.Drawing;

namespace livewall.Controls
{
	class Properties
	{
        public IntPtr renderBmpHbitmap = IntPtr.Zero;
        public System.Drawing.Image Image;
	}
}
