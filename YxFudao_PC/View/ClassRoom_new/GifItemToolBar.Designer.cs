using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View.ClassRoom_new
{
    public class GifItemToolBar : GuiMain
    {
        #region 自定义变量、委托或事件
        public delegate void PraiseThanksSelectSendHandle(GifItemMode gifitem);
        /// <summary>
        /// 点赞、感谢的选择和发送回调
        /// </summary>
        public event PraiseThanksSelectSendHandle eventPraiseThanksSelectSendCallBack;

        public delegate void PopupVisibleDelegate(bool visible);
        /// <summary>
        /// 弹窗显示隐藏
        /// </summary>
        public event PopupVisibleDelegate dlg_PopupVisibleDelegate;

        private PopupTool.Popup curPopup;
        public bool PopupVisible
        {
            get
            {
                if (curPopup != null)
                {
                    return curPopup.Visible;
                }
                else 
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 默认位置
        /// </summary>
        public System.Drawing.Point mDefaultLocation = new System.Drawing.Point();
        #endregion

        #region 组件
        private FlowLayoutPanel flp_panelTool;
        private ToolTip tooltipPraise;
        private UserType curUserTyper = UserType.teacher;
        #endregion

        private IContainer components = null;

        public GifItemToolBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置是弹窗还是窗体，默认窗体。
        /// </summary>
        /// <param name="usepopup">true为弹窗，false为窗体</param>
        /// <param name="utype">学生or老师</param>
        public GifItemToolBar(bool usepopup, UserType utype)
        {
            InitializeComponent();
            //第一次主工具栏创建用于初始化工具栏弹窗，默认不可见，显示和隐藏有Popop来执行
            this.TopLevel = false;
            this.Visible = false;
            curUserTyper = utype;
            if (usepopup)
            {
                this.IsShowSkin = false;
                this.IsSkinCanAddToMainParent = false;
                curPopup = new PopupTool.Popup(this);
                curPopup.VisibleChanged += new EventHandler(curPopup_VisibleChanged);
                curPopup.DropShadowEnabled = false;
            }
            
        }

        /// <summary>
        /// 以某个控件为锚点，设置弹窗的显示位置，目前显示在左侧
        /// </summary>
        /// <param name="target"></param>
        /// <param name="offset">偏移量</param>
        public void ShowPopupAtLeft(Control target, System.Drawing.Point offset)
        {
            this.Location = new System.Drawing.Point(0, 0);
            this.curPopup.ShowAtLeft(target, offset);
        }

        /// <summary>
        /// 设置默认位置
        /// </summary>
        /// <param name="targetPoint"></param>
        public void SetDefaultLocation(System.Drawing.Point targetPoint)
        {
            mDefaultLocation = targetPoint;
        }

        private void GifItemToolBar_Load(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            List<GifShowItem> gifitemlist_teacher = new List<GifShowItem>();
            List<GifShowItem> gifitemlist_student = new List<GifShowItem>();
            GifShowItem gifitem = new GifShowItem();
            GifShowItem gifitem_sta = new GifShowItem();

            if (curUserTyper == UserType.teacher)
            {
                //老师夸奖
                gifitemlist_teacher = new List<GifShowItem>();
                foreach (WhiteBoardDll.PraiseStyle style in Enum.GetValues(typeof(WhiteBoardDll.PraiseStyle)))
                {
                    gifitem_sta = new GifShowItem();
                    switch (style)
                    {
                        case WhiteBoardDll.PraiseStyle.Vote: gifitem_sta.gifimage = YxFudao_PC.Properties.Resources.学生点赞ICON; break;
                        case WhiteBoardDll.PraiseStyle.Very_Smooth: gifitem_sta.gifimage = YxFudao_PC.Properties.Resources.学生溜溜溜ICON; break;
                        case WhiteBoardDll.PraiseStyle.Swell: gifitem_sta.gifimage = YxFudao_PC.Properties.Resources.学生棒棒哒ICON; break;
                        case WhiteBoardDll.PraiseStyle.Perfect: gifitem_sta.gifimage = YxFudao_PC.Properties.Resources.学生完美ICON; break;
                        case WhiteBoardDll.PraiseStyle.Very_good: gifitem_sta.gifimage = YxFudao_PC.Properties.Resources.学生非常好ICON; break;
                        default: gifitem_sta.gifimage = YxFudao_PC.Properties.Resources.学生点赞ICON; break;
                    }
                    gifitem_sta.discription = YxFudao_PC.UtilityHelper.EnumHelper.GetDescription(style, true);
                    gifitem_sta.sendFrom = WhiteBoardDll.RewardSendRole.tearch;
                    gifitem_sta.type = (int)style;

                    gifitemlist_teacher.Add(gifitem_sta);
                }

                AddGifItemContent(gifitemlist_teacher);
            }
            else if (curUserTyper == UserType.student || curUserTyper == UserType.parent)
            {
                //学生感谢
                gifitemlist_student = new List<GifShowItem>();
                foreach (WhiteBoardDll.ThanksStyle style in Enum.GetValues(typeof(WhiteBoardDll.ThanksStyle)))
                {
                    gifitem = new GifShowItem();
                    switch (style)
                    {
                        case WhiteBoardDll.ThanksStyle.Give_Flowers: gifitem.gifimage = YxFudao_PC.Properties.Resources.老师送花ICON; break;
                        case WhiteBoardDll.ThanksStyle.Give_The_Heart: gifitem.gifimage = YxFudao_PC.Properties.Resources.老师比心ICON; break;
                        case WhiteBoardDll.ThanksStyle.Great: gifitem.gifimage = YxFudao_PC.Properties.Resources.老师太棒啦ICON; break;
                        case WhiteBoardDll.ThanksStyle.Thanks: gifitem.gifimage = YxFudao_PC.Properties.Resources.老师谢谢ICON; break;
                        default: gifitem.gifimage = YxFudao_PC.Properties.Resources.老师送花ICON; break;
                    }
                    gifitem.discription = YxFudao_PC.UtilityHelper.EnumHelper.GetDescription(style, true);
                    gifitem.sendFrom = WhiteBoardDll.RewardSendRole.student;
                    gifitem.type = (int)style;
                    gifitemlist_student.Add(gifitem);
                }

                AddGifItemContent(gifitemlist_student);
            }
        }

        private void AddGifItemContent(List<GifShowItem> itemelist)
        {
            for (int i = 0; i < itemelist.Count; i++)
            {
                GifItemMode gifModeControl = new GifItemMode(itemelist[i].gifimage, itemelist[i].discription, itemelist[i].sendFrom, itemelist[i].type);
                gifModeControl.eventGifItmeModeClick += new GifItemMode.GifItemModeClickHandle(gifModeControl_eventGifItmeModeClick);
                this.flp_panelTool.Controls.Add(gifModeControl);
            }
        }

        void gifModeControl_eventGifItmeModeClick(GifItemMode gifitem)
        {
            if (gifitem == null)
                return;
            if (eventPraiseThanksSelectSendCallBack != null)
            {
                eventPraiseThanksSelectSendCallBack(gifitem);
            }
        }

        void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            if (curPopup.Visible)
            {
                this.IsShowSkin = true;
                //非主界面父类
                this.StartPosition = FormStartPosition.Manual;
                skin.SetLocation();
                skin.TopMost = true;
            }
            else
            {
                this.IsShowSkin = false;
                skin.Visible = false;
            }
            if (dlg_PopupVisibleDelegate != null)
            {
                dlg_PopupVisibleDelegate(curPopup.Visible);
            }
        }
        #region 释放

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flp_panelTool = new System.Windows.Forms.FlowLayoutPanel();
            this.tooltipPraise = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // flp_panelTool
            // 
            this.flp_panelTool.BackColor = System.Drawing.Color.White;
            this.flp_panelTool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flp_panelTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_panelTool.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.flp_panelTool.Location = new System.Drawing.Point(0, 0);
            this.flp_panelTool.Name = "flp_panelTool";
            this.flp_panelTool.Size = new System.Drawing.Size(480, 350);
            this.flp_panelTool.TabIndex = 2;
            // 
            // GifItemToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 350);
            this.Controls.Add(this.flp_panelTool);
            this.Name = "GifItemToolBar";
            this.Text = "";
            this.Load += new System.EventHandler(this.GifItemToolBar_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
