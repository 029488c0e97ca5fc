/*
 * Event data carrying a window's handle, title, class name and dialog flag.
 */
using System;
using System.Windows.Forms;

namespace MsdnMag {
  public class CbtEventArgs : EventArgs {
    public IntPtr Handle;
    public string Title;
    public string ClassName;
    public bool IsDialogWindow;
  }
}
