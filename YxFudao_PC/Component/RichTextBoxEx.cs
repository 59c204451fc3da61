/*
 * A RichTextBox that turns off automatic URL detection and adds helpers to insert plain, styled or
 * link-formatted text at the start, at the end or at a given index. Link formatting is set and
 * read by marshalling a CHARFORMAT2 structure to the control through EM_SETCHARFORMAT and
 * EM_GETCHARFORMAT, and these act on the current selection. Each insert helper therefore follows
 * one order: move the caret, assign SelectedText, select just the inserted text, apply the format,
 * then collapse the selection. WndProc also reports vertical scroll position and range through the
 * VScroll event whenever a scroll or wheel message arrives.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace YxFudao_PC.Component
{
    public class RichTextBoxEx : RichTextBox
    {
        #region #const
        /// <summary>
        /// Rich edit message ids are offsets from WM_USER, as in the Win32 headers.
        /// </summary>
        private const int WM_USER = 0x0400;
        private const int EM_GETCHARFORMAT = WM_USER + 58;
        private const int EM_SETCHARFORMAT = WM_USER + 68;
        private const int SCF_SELECTION = 0x0001;
        /// <summary>
        /// The effect bit and the mask bit for links have the same value; dwMask names which
        /// attributes are meaningful and dwEffects carries their on or off state.
        /// </summary>
        private const uint CFE_LINK = 0x0020;
        private const uint CFM_LINK = 0x00000020;
        private const int WM_VSCROLL = 0x0115;
        private const int SB_VERT = 1;//垂直
        private const int WM_MOUSEWHEEL = 0x020A;
        /// <summary>
        /// position is the raw scroll position; range is max minus min of the vertical scroll
        /// range.
        /// </summary>
        public delegate void ScrollEventHandler(Object sender, int position, int range);
        #endregion #const

        #region 成员变量
        public RichTextBoxEx()
        {
            this.DetectUrls = false;
        }
        /// <summary>
        /// Hides the base property so the designer treats false as the default, matching the
        /// constructor; link formatting then comes only from explicit SetSelectionLink calls.
        /// </summary>
        [DefaultValue(false)]
        public new bool DetectUrls
        {
            get => base.DetectUrls;
            set { base.DetectUrls = value; }
        }
        #endregion

        #region 公用函数

        /// <summary>
        /// 插入带链接的文本
        /// </summary>
        /// <param name="text"></param>

        public void InsertLink(string text, bool isEnd = true, bool isNeedNewLine = true)
        {
            // With isEnd the text is appended at TextLength; otherwise it is inserted at index 0.
            int s = isEnd ? this.TextLength : 0;
            this.SelectionStart = s;
            if (isNeedNewLine)
            {
                this.SelectedText = text + Environment.NewLine;
            }
            else {
                this.SelectedText = text;
            }
            // Only the text itself is selected, not the appended newline, so the newline never
            // carries the link effect.
            this.Select(s, text.Length);
            this.SetSelectionLink(true);

            // The caret lands after the inserted text, except for a start insert with a newline,
            // which leaves it at 0; e.g. TextLength 10, text "abc", isEnd true puts the link on
            // 10..13 and the caret at 13.
            int endSelection = (isEnd || !isNeedNewLine) ? s + text.Length : 0;
            this.Select(endSelection, 0);
        }

        /// <summary>
        /// Same as the other overload but inserts at an explicit index; the caret always ends just
        /// after the text, before any appended newline.
        /// </summary>
        public void InsertLink(string text, int position, bool isNeedNewLine = true)
        {

            this.SelectionStart = position;
            if (isNeedNewLine)
            {
                this.SelectedText = text + Environment.NewLine;
            }
            else
            {
                this.SelectedText = text;
            }
            this.Select(position, text.Length);
            this.SetSelectionLink(true);
            int endSelection = position + text.Length;
            this.Select(endSelection, 0);
        }
        /// <summary>
        /// 插入文本
        /// </summary>
        /// <param name="text"></param>
        public void InsertText(string text, bool isEnd = true, bool isNeedNewLine = true)
        {
            int s = isEnd ? this.TextLength : 0;
            this.SelectionStart = s;
            if (isNeedNewLine)
            {
                this.SelectedText = text + Environment.NewLine;
            }
            else
            {
                this.SelectedText = text;
            }
            // Forces the inserted text to black so it does not inherit a colour from the text
            // around it.
            this.Select(s, text.Length);
            this.SelectionColor = System.Drawing.Color.Black;

            int endSelection = (isEnd || !isNeedNewLine) ? s + text.Length : 0;
            //**** 此行很关键 ****
            //从最后插入字符，如果设为this.TextLength每次插入字符串都是在最后； 
            //如果设置为0，每次插入字符串都插入在开始位置。
            this.Select(endSelection, 0);
            this.SelectionStart = endSelection;
        }
        /// <summary>
        /// 插入文本
        /// </summary>
        /// <param name="text"></param>
        public void InsertText(string text, Font font, Color fontColor, bool isEnd = true, bool isNeedNewLine = true)
        {
            int s = isEnd ? this.TextLength : 0;
            this.SelectionStart = s;
            if (isNeedNewLine)
            {
                this.SelectedText = text + Environment.NewLine;
            }
            else
            {
                this.SelectedText = text;
            }
            this.Select(s, text.Length);
            this.SelectionColor = fontColor;
            // Colour and font are applied to the inserted text only; the newline keeps whatever
            // formatting the insertion point had.
            this.SelectionFont = font;
            //**** 此行很关键 ****
            //从最后插入字符，如果设为this.TextLength每次插入字符串都是在最后； 
            //如果设置为0，每次插入字符串都插入在开始位置。
            int endSelection = (isEnd || !isNeedNewLine) ? s + text.Length : 0;
            this.Select(endSelection, 0);
        }
        /// <summary>
        /// 插入文本
        /// </summary>
        /// <param name="text"></param>
        public void InsertText(string text, Font font, Color fontColor, int position, bool isNeedNewLine = true)
        {
            this.SelectionStart = position;
            if (isNeedNewLine)
            {
                this.SelectedText = text + Environment.NewLine;
            }
            else
            {
                this.SelectedText = text;
            }
            this.Select(position, text.Length);
            this.SelectionColor = fontColor;
            this.SelectionFont = font;
            this.Select(position + text.Length, 0);
        }
        /// <summary>
        /// 插入换行符
        /// </summary>
        public void InsertNewLine(bool isEnd = true)
        {
            int s = isEnd ? this.TextLength : 0;
            this.Select(s, 0);
            this.SelectedText = Environment.NewLine;

            // Clears the link effect at the collapsed selection after the newline, so text
            // inserted there next does not inherit a neighbouring link.
            this.SetSelectionLink(false);

            int endSelection = isEnd ? this.TextLength : 0;
            this.Select(endSelection + 1, 0);
        }
        /// <summary>
        /// 是否设置了链接
        /// </summary>
        /// <param name="link"></param>
        public void SetSelectionLink(bool link)
        {
            // Passing CFE_LINK as the mask and 0 as the effect turns the link attribute off for
            // the selection, leaving other attributes untouched.
            SetSelectionStyle(CFE_LINK, (uint)(link ? CFE_LINK : 0));
        }
        /// <summary>
        /// 获取是否设置了编辑
        /// </summary>
        /// <returns></returns>
        public int GetSelectionLink()
        {
            // Returns 1 if the whole selection is a link, 0 if none of it is, and -1 if the
            // selection is mixed.
            return GetSelectionStyle(CFM_LINK, CFE_LINK);
        }
        /// <summary>
        /// 设置字符方式
        /// </summary>
        /// <param name="mask"></param>
        /// <param name="effect"></param>

        private void SetSelectionStyle(uint mask, uint effect)
        {
            // cbSize must match the marshalled size so the control knows which CHARFORMAT version
            // it receives.
            CHARFORMAT2_STRUCT cf = new CHARFORMAT2_STRUCT();
            cf.cbSize = (uint)Marshal.SizeOf(cf);
            cf.dwMask = mask;
            cf.dwEffects = effect;

            IntPtr wpar = new IntPtr(SCF_SELECTION);
            // The structure is copied into unmanaged memory because SendMessage needs a pointer;
            // the memory is freed after SendMessage returns, since the call is synchronous.
            IntPtr lpar = Marshal.AllocCoTaskMem(Marshal.SizeOf(cf));
            Marshal.StructureToPtr(cf, lpar, false);

            IntPtr res = SendMessage(Handle, EM_SETCHARFORMAT, wpar, lpar);
            Marshal.FreeCoTaskMem(lpar);
        }

        /// <summary>
        /// 获取字符编辑方式
        /// </summary>
        /// <param name="mask"></param>
        /// <param name="effect"></param>
        /// <returns></returns>

        private int GetSelectionStyle(uint mask, uint effect)
        {
            CHARFORMAT2_STRUCT cf = new CHARFORMAT2_STRUCT();
            cf.cbSize = (uint)Marshal.SizeOf(cf);
            // Gives the fixed 32-element face-name field an array of the marshalled length before
            // StructureToPtr copies the structure.
            cf.szFaceName = new char[32];

            IntPtr wpar = new IntPtr(SCF_SELECTION);
            IntPtr lpar = Marshal.AllocCoTaskMem(Marshal.SizeOf(cf));
            Marshal.StructureToPtr(cf, lpar, false);

            IntPtr res = SendMessage(Handle, EM_GETCHARFORMAT, wpar, lpar);

            cf = (CHARFORMAT2_STRUCT)Marshal.PtrToStructure(lpar, typeof(CHARFORMAT2_STRUCT));

            int state;
            // For a selection, EM_GETCHARFORMAT clears a mask bit when that attribute is not the
            // same across the whole selection, which is the -1 case below.
            if ((cf.dwMask & mask) == mask)
            {
                if ((cf.dwEffects & effect) == effect)
                    state = 1;
                else
                    state = 0;
            }
            else
            {
                state = -1;
            }

            Marshal.FreeCoTaskMem(lpar);

            return state;

        }
        #endregion
        #region 重载函数
        public event ScrollEventHandler VScroll;
        /// <summary>
        /// The scroll position is read before base.WndProc handles the message, so handlers get the
        /// position as it was before this scroll or wheel step.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_VSCROLL
                || m.Msg == WM_MOUSEWHEEL)
            {
                int position = GetScrollPos(m.HWnd, SB_VERT);
                int min;
                int max;
                int result = GetScrollRange(m.HWnd, SB_VERT, out min, out max);
                if (VScroll != null)
                {
                    VScroll(this, position, max - min);
                }
            }
            base.WndProc(ref m);
        }
        #endregion
        #region API声明
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [System.Runtime.InteropServices.DllImport("user32", CharSet = CharSet.Auto)]
        private static extern int GetScrollPos(IntPtr hWnd, int nBar);
        /// <summary>
        /// Fills minPos and maxPos with the vertical scroll range that WndProc turns into the range
        /// argument of VScroll.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int GetScrollRange(System.IntPtr hwnd, int nBar, out int minPos, out int maxPos);
        #endregion

        /// <summary>
        /// Mirrors the Win32 CHARFORMAT2 layout field by field; the order and sizes of the fields
        /// define the memory layout sent to the control, so they must not change.
        /// </summary>
        private struct CHARFORMAT2_STRUCT
        {
            public UInt32 cbSize;
            public UInt32 dwMask;
            public UInt32 dwEffects;
            public Int32 yHeight;
            public Int32 yOffset;
            public Int32 crTextColor;
            public byte bCharSet;
            public byte bPitchAndFamily;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] szFaceName;
            public UInt16 wWeight;
            public UInt16 sSpacing;
            public Int32 crBackColor;
            public Int32 lcid;
            public Int32 dwReserved;
            public Int16 sStyle;
            public Int16 wKerning;
            public byte bUnderlineType;
            public byte bAnimation;
            public byte bRevAuthor;
            public byte bReserved1;
        };
    }
}
