using System.Runtime.InteropServices;

namespace BELVOVEX.Controls
{
    /// <summary>
    /// The user32 calls that the native-window controls make on their handles.
    /// </summary>
    internal partial class Module1
    {
        [DllImport("user32.dll")]
        internal static extern int ShowWindow(int hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        internal static extern int IsWindowVisible(int hWnd);

        [DllImport("user32.dll")]
        internal static extern int InvalidateRect(int hWnd, int lpRect, int bErase);

        [DllImport("user32.dll")]
        internal static extern int SendMessage(int hWnd, uint msg, uint wParam, int lParam);
    }
}
