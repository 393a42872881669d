/*
 * The user32 calls used by the control helpers (ControlFunc.BeginUpdate/EndUpdate).
 */
using System;
using System.Runtime.InteropServices;

namespace CommonParts
{
    /// <summary>
    /// Window messages
    /// </summary>
    public enum WindowsMessage
    {
        WM_SETREDRAW = 0x000B,
    }

    /// <summary>
    /// Win32 API
    /// </summary>
    public static class Win32Api
    {
        [DllImport("user32")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
    }
}
