/*
 * Lets the user move a window by dragging anywhere on its client area.
 */
using System;

public class DraggableForm : System.Windows.Forms.Form
{
    public DraggableForm() {}

    protected override void WndProc(ref System.Windows.Forms.Message message)
    {
        base.WndProc(ref message);
        // 132 is WM_NCHITTEST. Turning HTCLIENT (1) into HTCAPTION (2) after the default handling
        // makes Windows treat the press as a title-bar drag.
        if (message.Msg == 132 && message.Result.ToInt32() == 1)
        {
            message.Result = new System.IntPtr(2);
        }
    }
}
