/*
 * Static wrappers over user32 calls, declared through P/Invoke in NativeMethods. They read a
 * control's horizontal scroll position, send window messages with zero or int parameters, and show
 * or hide windows. Overloads that take a Control pass its Handle, which creates the native window
 * first if it does not exist yet.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;


internal class APIHelpers
{
    public static int GetHScrollPosition(Control control)
    {
        // Bar 0 is SB_HORZ, so this reads the horizontal scroll bar's position.
        return NativeMethods.GetScrollPos(control.Handle, 0);
    }

    public static void SendMsg(IntPtr hWnd, int msg)
    {
        NativeMethods.SendMessage(hWnd, (uint)msg, 0u, 0);
    }

    public static void SendMsg(Control control, int msg, int wParam, int lParam)
    {
        // The cast of wParam is unchecked, so a negative value such as -1 arrives as 0xFFFFFFFF.
        NativeMethods.SendMessage(control.Handle, (uint)msg, (uint)wParam, lParam);
    }

    public static void SendMsg(Control control, int msg)
    {
        NativeMethods.SendMessage(control.Handle, (uint)msg, 0u, 0);
    }

    public static void ShowControl(Control control, bool show)
    {
        int nCmdShow;
        if (show)
        {
            // 5 is SW_SHOW.
            nCmdShow = 5;
        }
        else
        {
            // 0 is SW_HIDE.
            nCmdShow = 0;
        }

        NativeMethods.ShowWindow(control.Handle, nCmdShow);
    }

    public static void ShowWindow(IntPtr hWnd)
    {
        // 4 is SW_SHOWNOACTIVATE, which shows the window without giving it focus.
        NativeMethods.ShowWindow(hWnd, 4);
    }
}

internal static class NativeMethods
{
    [DllImport("user32.dll")]
    public static extern int GetScrollPos(IntPtr hWnd, int nBar);

    [DllImport("user32.dll")]
    public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, uint wParam, int lParam);

    [DllImport("user32.dll")]
    public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
}
