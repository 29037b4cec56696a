/*
 * Registers global hotkeys for one window handle and raises OnHotkey with a hotkey's id when
 * Windows reports it. The constructor adds the object as an application message filter, so
 * PreFilterMessage sees posted messages before they are dispatched. UnregisterHotkeys removes that
 * filter and releases every id that registered successfully.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace soldatec
{
    /// <summary>
    /// Global hotkeys of one window: registered through user32's RegisterHotKey, reported by
    /// OnHotkey with the id when WM_HOTKEY reaches the application's message loop.
    /// </summary>
    public class Hotkey : IMessageFilter
    {
        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);
        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        private const int WM_HOTKEY = 0x0312;
        /// <summary>
        /// Static, so ids never repeat across instances in the process.
        /// </summary>
        private static int nextId = 100;

        private IntPtr hWnd;
        private List<int> ids = new List<int>();

        public event HotkeyEventHandler OnHotkey;

        [Flags]
        public enum KeyFlags
        {
            None = 0,
            MOD_ALT = 0x1,
            MOD_CONTROL = 0x2,
            MOD_SHIFT = 0x4,
            MOD_WIN = 0x8
        }

        public Hotkey(IntPtr hWnd)
        {
            this.hWnd = hWnd;
            Application.AddMessageFilter(this);
        }

        public int RegisterHotkey(Keys key, KeyFlags flags)
        {
            // The id is used up and returned even when registration fails; only ids kept in the
            // list are later reported or released.
            int id = nextId++;
            if (RegisterHotKey(hWnd, id, (int)flags, (int)key))
                ids.Add(id);
            return id;
        }

        public void UnregisterHotkeys()
        {
            Application.RemoveMessageFilter(this);
            foreach (int id in ids)
                UnregisterHotKey(hWnd, id);
            ids.Clear();
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_HOTKEY && m.HWnd == hWnd && ids.Contains(m.WParam.ToInt32()))
            {
                if (OnHotkey != null)
                    OnHotkey(m.WParam.ToInt32());
                // Returning true stops the message here, so it is not dispatched further.
                return true;
            }
            return false;
        }
    }
}
