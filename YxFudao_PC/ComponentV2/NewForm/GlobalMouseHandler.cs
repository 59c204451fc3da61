/*
 * Watches left-button-down messages before they are dispatched, and for windows not on its
 * exclusion list logs the click and pushes a "HookClick" message carrying the screen cursor
 * position to the UI message dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TalveLix.Util;

namespace YxFudao_PC.ComponentV2.NewForm
{
    public class GlobalMouseHandler : IMessageFilter
    {
        private const int WM_LBUTTONDOWN = 0x0201;

        /// <summary>
        /// Handles whose clicks are ignored; a handle added twice needs two removals, since Remove
        /// drops one occurrence.
        /// </summary>
        private List<IntPtr> filerHandle = new List<IntPtr>();
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN)
            {
                if (!filerHandle.Contains(m.HWnd))
                {
                    int mouseX = Win32.LOWORD((uint)m.LParam);
                    int mouseY = Win32.HIWORD((uint)m.LParam);
                    Console.WriteLine("global click:{0},{1} cursor:{2},{3}", mouseX, mouseY, Cursor.Position.X, Cursor.Position.Y);
                    // Sends Cursor.Position in screen coordinates, because LParam holds
                    // coordinates relative to the clicked window's client area.
                    TalveLix.Component.UIMessageDisptcher.Instance.PushMessage("HookClick", Cursor.Position);
                }
            }
            // Returning false never consumes the message, so every click still reaches its window.
            return false;
        }
        public void AddFilterHandle(IntPtr hwd)
        {
            this.filerHandle.Add(hwd);
        }
        public void RemoveFilterHandle(IntPtr hwd)
        {
            this.filerHandle.Remove(hwd);
        }

        private static GlobalMouseHandler instance;
        public static GlobalMouseHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GlobalMouseHandler();
                }
                return instance;
            }
        }
    }
}
