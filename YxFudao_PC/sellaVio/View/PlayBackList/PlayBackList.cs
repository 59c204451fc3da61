/*
 * Drop-down for choosing a playback type: Load builds a hidden ItemSelectedFrm placed under
 * panel_cb, and AddPlayBackTypeToList fills it, wraps it in a Popup and selects the first item.
 * Each selection updates the label, raises ItemSelectedCallBack with the chosen item and hides the
 * popup, while the popup's visibility switches the arrow image and the list's skin. Load must run
 * before AddPlayBackTypeToList, which uses CwSelectedFrm, and the arrow click needs the popup that
 * AddPlayBackTypeToList creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PopupTool;
using YxFudao_PC.Properties;
using System.Threading;
using YxFudao_PC.View;

namespace sellaVio.View.PlayBackList
{
    /// <summary>   
    /// 选择回放类型的控件
    /// </summary>   
    public partial class PlayBackList : UserControl
    {
        public delegate void ItemSelectedDelegate(object item);
        public event ItemSelectedDelegate ItemSelectedCallBack;

        ItemSelectedFrm CwSelectedFrm;

        private List<string> itemlist = new List<string>();

        private Popup curPopup;

        public PlayBackList()
        {
            InitializeComponent();
        }

        //调出类型
        private void PlayBackList_Load(object sender, EventArgs e)
        {
            #region 初始化选择类型窗口
            this.CwSelectedFrm = new ItemSelectedFrm();
            this.CwSelectedFrm.StartPosition = FormStartPosition.Manual;

            // Screen coordinates of panel_cb, so the list opens just below it: a panel at screen
            // point (100, 200) with height 39 places the list at (100, 239).
            Point pl = this.PointToScreen(panel_cb.Location);
            this.CwSelectedFrm.Location = new Point(pl.X, pl.Y + panel_cb.Height);//(X, Y+height)
            this.CwSelectedFrm.ItemForeColor = Color.FromArgb(110, 115, 121);
            this.CwSelectedFrm.ItemOverForeColor = Color.FromArgb(110, 115, 121);
            this.CwSelectedFrm.ItemHeight = 30;
            this.CwSelectedFrm.Size = new Size(panel_cb.Width, 50);
            // Items do not hide the list themselves; CwSelectedFrm_SelectedItem hides the popup in
            // its finally block.
            this.CwSelectedFrm.HideAfterClickItem = false;
            this.CwSelectedFrm.IsKeepSelectedBackColor = false;
            this.CwSelectedFrm.ItemOverColor = Color.FromArgb(230, 230, 230);
            this.CwSelectedFrm.LeftPadding = 0;
            this.CwSelectedFrm.TxtAlign = ContentAlignment.MiddleCenter;
            this.CwSelectedFrm.ItemFont = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);

            this.CwSelectedFrm.TopLevel = false;
            this.CwSelectedFrm.ClearItems();
            this.CwSelectedFrm.BringToFront();
            this.CwSelectedFrm.ItemClickHandler += CwSelectedFrm_SelectedItem;
            this.CwSelectedFrm.Visible = false;
            this.CwSelectedFrm.IsSkinCanAddToMainParent = false;
            this.CwSelectedFrm.IsUseScreenPoint = true;
            this.CwSelectedFrm.IsShowSkin = false;
            #endregion
        }


        #region 选择类型的操作
        void CwSelectedFrm_SelectedItem(object sender, EventArgs e)
        {
            try
            {
                // The list passes the chosen item as sender; its text becomes the label and the
                // item itself is the callback argument.
                object item = sender;
                if (item == null) return;
                this.lbl_SeletedItemName.Text = item.ToString();
                if (ItemSelectedCallBack != null)
                    ItemSelectedCallBack(item);

            }
            catch
            {

            }
            finally
            {
                // Runs even when a subscriber throws, whose exception the empty catch discards, so
                // the popup closes after every selection.
                curPopup.Hide();
            }
        }

        public void AddPlayBackTypeToList(List<object> items)
        {
            this.CwSelectedFrm.AddItems(items);

            //基础Popup窗口
            this.curPopup = new Popup(this.CwSelectedFrm);
            this.curPopup.VisibleChanged += curPopup_VisibleChanged;
            this.curPopup.DropShadowEnabled = false;


            // Expects at least one item: items[0] becomes the default selection and raises the
            // callback as if the user had chosen it.
            this.CwSelectedFrm.SetSelectedItem(items[0]);
            CwSelectedFrm_SelectedItem(items[0], null);

            Application.DoEvents();
        }

        void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            // While open, the list's skin is placed and kept on top and the arrow points up; on
            // close the skin is hidden and the down arrow restored.
            if (this.curPopup.Visible)
            {
                pic_arrow.Image = Resources.向上;
                this.CwSelectedFrm.IsShowSkin = true;
                this.CwSelectedFrm.StartPosition = FormStartPosition.Manual;
                this.CwSelectedFrm.skin.SetLocation();
                this.CwSelectedFrm.skin.TopMost = true; 
            }
            else
            {
                this.CwSelectedFrm.skin.Visible = false;
                pic_arrow.Image = Resources.向下;
            }
        }

        private void pic_arrow_Click(object sender, EventArgs e)
        {
            this.curPopup.Show(this);
          
        }

        private void pic_arrow_MouseUp(object sender, MouseEventArgs e)
        {
            Thread.Sleep(200);
        }

        #endregion
    }
}
