/*
 * Shows one courseware entry as a rounded, clickable pill whose label is the entry's name. SetInfo
 * must run first, since every other method reads the stored entry. If the entry has sub-items, a
 * click rebuilds a popup list of them and a pick there selects the control. Otherwise a click
 * selects the control directly. Either way SelectedAction receives the control and the chosen Id.
 * The isSelected and isShowList flags are the shared state that setUiStatus turns into the colours
 * and the arrow image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.Component;
using PopupTool;

namespace YxFudao_PC.View
{
    public partial class CoursewareItemControl2 : UserControl
    {
        #region 字段
        /// <summary>
        /// Both the list form and its popup are closed and created again on every click of an entry
        /// that has sub-items.
        /// </summary>
        private ItemSelectedFrmV2 categorySelectedFrm;
        private Popup curPopup;
        private SynerelApi.CoursewareStruct structItem;
        private Color normalColor = Color.FromArgb(249, 249, 249);
        private Color selectedColor = Color.FromArgb(29, 174, 248);
        /// <summary>
        /// Holds the name of the last chosen sub-item, which is passed to the list as its selected
        /// item each time it is rebuilt.
        /// </summary>
        private string selectedItemText = string.Empty;
        private bool isShowList = false;
        private bool isSelected = false;
        /// <summary>
        /// SetInfo appends to this list without clearing it, so each call adds the sub-items again.
        /// </summary>
        private List<ItemInfo> listData = new List<ItemInfo>();
        /// <summary>
        /// True only when the entry has at least one sub-item; it decides whether a click opens the
        /// list or selects the control directly.
        /// </summary>
        private bool isPopupSelectFrmExist = false;

        /// <summary>
        /// 选中回调（控件，选中项Id）
        /// </summary>
        public Action<object, string> SelectedAction = null;
        #endregion

        public CoursewareItemControl2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置课件信息
        /// </summary>
        public void SetInfo(SynerelApi.CoursewareStruct structItem)
        {
            this.structItem = structItem;
            this.lbl_content.Text = structItem.Name;
            if (structItem.Subs != null && structItem.Subs.Count > 0)
            {
                isPopupSelectFrmExist = true;
                for (int i = 0; i < structItem.Subs.Count; i++)
                {
                    ItemInfo info = new ItemInfo();
                    info.Name = structItem.Subs[i].Name;
                    info.Data = structItem.Subs[i].Id;
                    listData.Add(info);
                }
            }
            else
            {
                isPopupSelectFrmExist = false;
                this.pic_arrow.Visible = false;
            }
            // Runs after the label text and arrow visibility are set, because both feed the size
            // calculation.
            updateControlSize();
        }

        /// <summary>
        /// 判断是否包含指定的选中项
        /// </summary>
        public bool CheckIsSelected(string selectLinkId)
        {
            // Matches the entry's own Id first, then any sub-item Id, so a parent control also
            // reports true for its children's Ids.
            if (selectLinkId == structItem.Id)
            {
                return true;
            }
            else if (structItem.Subs != null && structItem.Subs.Count > 0)
            {
                return structItem.Subs.Exists(p => p.Id == selectLinkId);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 选中指定项
        /// </summary>
        public void DoSelect(string selectLinkId)
        {
            string itemText = string.Empty;
            // Only entries with sub-items can be selected this way; for others, or for an unknown
            // Id or an empty sub-item name, itemText stays empty and the state is left unchanged.
            if (isPopupSelectFrmExist)
            {
                SynerelApi.CoursewareStruct sub = structItem.Subs.Find(p => p.Id == selectLinkId);
                if (sub != null)
                    itemText = sub.Name;
            }
            if (string.IsNullOrEmpty(itemText))
                return;

            isSelected = true;
            selectedItemText = itemText;
            setUiStatus(isSelected, isShowList);
        }

        /// <summary>
        /// 取消选中
        /// </summary>
        public void CancelSelect()
        {
            isSelected = false;
            selectedItemText = string.Empty;
            setUiStatus(isSelected, isShowList);
        }

        private void initCategorySelectFrm()
        {
            if (listData == null || listData.Count <= 0)
                return;

            categorySelectedFrm = new ItemSelectedFrmV2();
            categorySelectedFrm.StartPosition = FormStartPosition.Manual;
            // The list items are as wide as this control, so the popup lines up under it.
            categorySelectedFrm.ItemWidth = this.Width;
            categorySelectedFrm.ItemHeight = 30;
            categorySelectedFrm.TopLevel = false;
            categorySelectedFrm.ClearItems();
            categorySelectedFrm.HideAfterClickItem = false;
            categorySelectedFrm.BringToFront();
            categorySelectedFrm.Visible = false;
            categorySelectedFrm.SetItemClickHandler(new ItemClickHandle(categoryItemSelectedCallback));
            categorySelectedFrm.AddItems(listData, true, true);
            categorySelectedFrm.setSelectedItem(selectedItemText);
        }

        private void initCurPopup()
        {
            // initCategorySelectFrm returns early when there are no sub-items, leaving no form to
            // wrap, so no popup is created.
            if (categorySelectedFrm == null)
                return;

            curPopup = new Popup(categorySelectedFrm);
            curPopup.VisibleChanged += new EventHandler(curPopup_VisibleChanged);
        }

        private void categoryItemSelectedCallback(string selectedName, object selectedId)
        {
            curPopup.Hide();
            isSelected = true;
            selectedItemText = selectedName;
            setUiStatus(isSelected, isShowList);
            if (SelectedAction != null)
            {
                // selectedId is cast to string; it comes from ItemInfo.Data, which SetInfo fills
                // with the sub-item Id.
                SelectedAction(this, (string)selectedId);
            }
        }

        private void panel_base_Click(object sender, EventArgs e)
        {
            if (!isPopupSelectFrmExist)
            {
                // Each click on an entry without sub-items reports the entry's own Id again, even
                // if it is already selected.
                isSelected = true;
                setUiStatus(isSelected, isShowList);
                if (SelectedAction != null)
                {
                    SelectedAction(this, structItem.Id);
                }
            }
            else
            {
                // The previous form and popup are closed before new ones are built, so only one
                // list is open at a time.
                if (categorySelectedFrm != null)
                {
                    categorySelectedFrm.Close();
                }
                if (curPopup != null)
                {
                    curPopup.Close();
                }
                initCategorySelectFrm();
                initCurPopup();
                if (curPopup != null)
                {
                    curPopup.Show(this);
                }
            }
        }

        private void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the list form's visibility and the arrow direction in step with the popup as
            // it opens and closes.
            isShowList = curPopup.Visible;
            categorySelectedFrm.Visible = isShowList;
            setUiStatus(isSelected, isShowList);
        }

        private void setUiStatus(bool isSelected, bool isShowList)
        {
            panel_base.BaseColor = isSelected ? selectedColor : normalColor;
            lbl_content.ForeColor = isSelected ? Color.White : Color.Black;
            // The arrow points up while the list is shown and down otherwise; the _copy images are
            // used when the control is selected.
            if (isSelected && isShowList)
            {
                pic_arrow.Image = YxFudao_PC.Properties.Resources.up_copy;
            }
            else if (isSelected && !isShowList)
            {
                pic_arrow.Image = YxFudao_PC.Properties.Resources.down_copy;
            }
            else if (!isSelected && isShowList)
            {
                pic_arrow.Image = YxFudao_PC.Properties.Resources.up;
            }
            else if (!isSelected && !isShowList)
            {
                pic_arrow.Image = YxFudao_PC.Properties.Resources.down;
            }
            panel_base.Invalidate();
            // Copies the pill colour to the arrow background so the arrow blends into the selected
            // or normal fill.
            pic_arrow.BackColor = panel_base.BaseColor;
        }

        private void updateControlSize()
        {
            Graphics g = this.CreateGraphics();
            SizeF size = g.MeasureString(lbl_content.Text, lbl_content.Font);
            // Example: text measured at 42 px gives a 52 px label; with the 8 px arrow the control
            // becomes 52+8+30 = 90 px wide and 16+14 = 30 px tall.
            lbl_content.Width = (int)size.Width + 10;
            if (pic_arrow.Visible)
            {
                this.Size = new Size(lbl_content.Width + pic_arrow.Size.Width + 30, lbl_content.Height + 14);
                lbl_content.Location = new Point(10, 7);
                pic_arrow.Location = new Point(lbl_content.Right, 12);
            }
            else
            {
                this.Size = new Size(lbl_content.Width + 30, lbl_content.Height + 14);
                lbl_content.Location = new Point(15, 7);
            }
        }
    }
}
