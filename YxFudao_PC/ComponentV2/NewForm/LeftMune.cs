/*
 * Builds a vertical menu of owner-drawn LeftMuneItem rows from a list of LeftMuneItemData entries
 * and tracks which row is selected. ReLayoutItem throws away all current rows and creates one per
 * data entry. It runs on every size or color setter and on each read of AddLeftMenuItem while that
 * list is non-empty. Clicking a row maps it back to its position and passes that through
 * SelectIndex, which moves the Selected flag and raises SelectIndexChangeEvent. The field
 * selectIndex is shared by the setter, the rebuild and SetListAllItemSelectedToFalse, so a rebuild
 * keeps the current selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.NewForm
{
    // 定义委托

    /// <summary>
    /// 左侧功能区菜单
    /// </summary>
    public class LeftMune : UserControl
    {
        #region   属性

        /// <summary>
        /// Raised with the new index only when SelectIndex actually changes to a valid row;
        /// rebuilds and SetListAllItemSelectedToFalse never raise it.
        /// </summary>
        public event SelectIndexChangeDlg SelectIndexChangeEvent;

        /// <summary>
        /// Data entries the rows are built from; editing this list creates no rows by itself, only
        /// the next ReLayoutItem call does.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        TypeConverter(typeof(CollectionConverter))]
        private List<LeftMuneItemData> _addLeftMenuItems = new List<LeftMuneItemData>();

        public List<LeftMuneItemData> AddLeftMenuItem
        {
            get
            {
                // Rows are rebuilt before the list is returned, so entries added through the
                // returned list appear only on a later read or a later size or color change: with
                // three entries present, AddLeftMenuItem.Add of a fourth still leaves three rows
                // until then.
                if (_addLeftMenuItems.Count > 0)
                {
                    // Rebuilt rows keep the row at selectIndex marked selected.
                    ReLayoutItem();
                }
                return _addLeftMenuItems;
            }
        }

        private Size _leftMenuItemSize = new Size(123, 66);
        /// <summary>
        /// 菜单项尺寸
        /// </summary>
        public Size LeftMenuItemSize
        {
            set
            {
                _leftMenuItemSize = value;
                ReLayoutItem();

                // Reserves room for every row stacked without gaps, e.g. three entries at 123x66
                // give a minimum of 123x198; the count comes from the data list, not the built
                // rows.
                this.MinimumSize = new Size(_leftMenuItemSize.Width, _addLeftMenuItems.Count * _leftMenuItemSize.Height);
            }
            get { return _leftMenuItemSize; }
        }

        private Color _selectColor = Color.Transparent;
        /// <summary>
        /// 功能项选中背景色
        /// </summary>
        public Color SelectedColor
        {
            set
            {
                _selectColor = value;
                ReLayoutItem();
            }
            get { return _selectColor; }
        }

        private Color _defaultColor = Color.Transparent;
        /// <summary>
        /// 功能项默认背景色
        /// </summary>
        public Color DefaultColor
        {
            set
            {
                _defaultColor = value;
                ReLayoutItem();
            }
            get { return _defaultColor; }
        }

        /// <summary>
        /// -1 means no row is selected; it survives rebuilds because ReLayoutItem marks row i
        /// selected when i equals this value.
        /// </summary>
        private int selectIndex = -1;

        public int SelectIndex
        {
            get { return selectIndex; }
            set
            {
                // Out-of-range values, including -1, are ignored, so clearing the selection has to
                // go through SetListAllItemSelectedToFalse; the check is against built rows, so
                // before the first rebuild every value is rejected.
                if (value >= 0 && value < leftMuneItemList.Count)
                {
                    if (selectIndex != value)
                    {
                        selectIndex = value;
                        //取消之前选中项
                        LeftMuneItem _oldSelectedItem = leftMuneItemList.Find(p => p.Selected == true);
                        if (_oldSelectedItem != null)
                            _oldSelectedItem.Selected = false;
                        //设置当前项为选中项
                        leftMuneItemList[selectIndex].Selected = true;

                        // Fires after the flags are updated, so handlers see the new row already
                        // marked.
                        if (SelectIndexChangeEvent != null)
                            SelectIndexChangeEvent(selectIndex);
                    }
                }
            }
        }
        #endregion

        #region 变量
        /// <summary>
        /// leftMuneItem列表集合
        /// </summary>
        private List<LeftMuneItem> leftMuneItemList = new List<LeftMuneItem>();

        private IContainer components = null;
        #endregion

        public LeftMune()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);//自行绘制   
            this.SetStyle(ControlStyles.ResizeRedraw, true);//调整大小时重绘   
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//双缓冲   
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);//透明背景  
        }

        /// <summary>
        /// Every row is disposed and recreated, so row objects and their click handlers never
        /// outlive a call; keep indexes, not LeftMuneItem references. Rows sit at y = i * height,
        /// e.g. the third row at height 66 is at y = 132.
        /// </summary>
        private void ReLayoutItem()
        {
            this.Controls.Clear();
            leftMuneItemList.ForEach(p => p.Dispose());
            leftMuneItemList.Clear();
            for (int i = 0; i < _addLeftMenuItems.Count; i++)
            {
                LeftMuneItem _leftMuneItem = new LeftMuneItem();
                _leftMuneItem.DisabledImage = _addLeftMenuItems[i].LeftMuneItemDisabledImage;
                _leftMuneItem.Location = new System.Drawing.Point(0, i * _leftMenuItemSize.Height);
                _leftMuneItem.Margin = new System.Windows.Forms.Padding(0);
                _leftMuneItem.SelectedColor = _selectColor;
                _leftMuneItem.DefaultColor = _defaultColor;
                _leftMuneItem.Name = _addLeftMenuItems[i].LeftMuneItemText;
                _leftMuneItem.SelectedImage = _addLeftMenuItems[i].LeftMuneItemSelectedImage;
                // These icon and text positions replace the row control's own defaults (50,26 and
                // 76,23), moving both further left.
                _leftMuneItem.ImageRectangle = new Rectangle(19, 26, 16, 16);

                _leftMuneItem.Size = _leftMenuItemSize;
                // Unselected text is white at alpha 153, dimmer than the opaque white used for the
                // selected row.
                _leftMuneItem.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                _leftMuneItem.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
                _leftMuneItem.TextLocation = new System.Drawing.Point(42, 23);
                _leftMuneItem.TextSelectedColor = System.Drawing.Color.White;
                _leftMuneItem.TextString = _addLeftMenuItems[i].LeftMuneItemText;
                _leftMuneItem.MouseClick += new MouseEventHandler(leftMuneItem_MouseClick);
                _leftMuneItem.Selected = (i == selectIndex);
                leftMuneItemList.Add(_leftMuneItem);
                this.Controls.Add(_leftMuneItem);
            }
        }

        /// <summary>
        /// FindIndex gives -1 for a sender not among the current rows and the SelectIndex setter
        /// ignores -1, so such clicks change nothing; clicking the already selected row raises no
        /// event either.
        /// </summary>
        void leftMuneItem_MouseClick(object sender, MouseEventArgs e)
        {
            //找到选中的leftmune项
            int index = leftMuneItemList.FindIndex(0, p => p.Equals(sender));
            //设置选择项
            SelectIndex = index;
        }

        /// <summary>
        /// 将集合中的Selected对象全部设置为False
        /// </summary>
        public void SetListAllItemSelectedToFalse()
        {
            leftMuneItemList.ForEach(p => { p.Selected = false; });
            // Writes the field directly instead of using the setter, so no event fires; afterwards
            // setting SelectIndex to any valid row counts as a change and fires again.
            selectIndex = -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Scaling is off; the 141x250 default can be enlarged by MinimumSize once LeftMenuItemSize
        /// is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "LeftMune";
            this.Size = new System.Drawing.Size(141, 250);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Holder for one menu entry: the text becomes both the row's Name and its label, and the two
    /// images are the icons shown when the row is selected or not.
    /// </summary>
    public class LeftMuneItemData
    {
        private string leftMuneItemText;

        public string LeftMuneItemText
        {
            get { return leftMuneItemText; }
            set { leftMuneItemText = value; }
        }
        private Image leftMuneItemSelectedImage;

        public Image LeftMuneItemSelectedImage
        {
            get { return leftMuneItemSelectedImage; }
            set { leftMuneItemSelectedImage = value; }
        }
        private Image leftMuneItemDisabledImage;

        public Image LeftMuneItemDisabledImage
        {
            get { return leftMuneItemDisabledImage; }
            set { leftMuneItemDisabledImage = value; }
        }

        /// <summary>
        /// 左侧列表项数据
        /// </summary>
        public LeftMuneItemData()
        { }
    }
}
