/*
 * Wraps a raw window handle as an IWin32Window so that Windows Forms calls which take an owner
 * window can accept it.
 */
using System;
using System.Windows.Forms;

namespace Setup.Common
{
    public class WindowWrapper : IWin32Window
    {
        private IntPtr _hwnd;

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }
}
