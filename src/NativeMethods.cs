/*
 * Declares user32 imports for registering and posting window messages and for showing and
 * activating a window, and combines the last two to bring a window to the front.
 */
using System;
using System.Runtime.InteropServices;

internal static class NativeMethods
{
    public const int HWND_BROADCAST = 0xffff;
    public const int SW_SHOWNORMAL = 1;

    [DllImport("user32", EntryPoint = "RegisterWindowMessage", CharSet = CharSet.Unicode)]
    public static extern int RegisterWindowMessage(string message);

    [DllImport("user32", EntryPoint = "PostMessage")]
    public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

    [DllImport("user32.dll", EntryPoint = "ShowWindow")]
    public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

    [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
    public static extern bool SetForegroundWindow(IntPtr hWnd);

    public static void ShowToFront(IntPtr hWnd)
    {
        // The window is shown normally first so a minimized one is restored before activation;
        // both return values are ignored.
        ShowWindow(hWnd, SW_SHOWNORMAL);
        SetForegroundWindow(hWnd);
    }
} //end NativeMethods
