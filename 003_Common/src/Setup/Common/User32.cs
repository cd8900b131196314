/*
 * Declares a platform-invoke binding to the user32.dll GetForegroundWindow function.
 */
using System;
using System.Runtime.InteropServices;

namespace Setup.Common
{
    public class User32
    {
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        public static extern IntPtr GetForegroundWindow();
    }
}
