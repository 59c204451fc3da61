/*
 * Presents the reward picker: on Load, a flow panel fills with one GifItemMode tile per praise
 * style for teachers, or per thanks style for students and parents. Each tile's click is forwarded
 * with the clicked tile to eventPraiseThanksSelectSendCallBack subscribers. Built with usepopup
 * true, the form is hosted in a Popup that ShowPopupAtLeft opens. Each visibility change of that
 * popup toggles the skin and is passed on to dlg_PopupVisibleDelegate. ShowPopupAtLeft needs that
 * popup, so it requires the usepopup constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sellaVio.Class.Drawing;
using CSkin;
using PopupTool;

namespace sellaVio.View.DrawBoard.PraiseThanks
{
    public partial class GifItemToolBar : sellaVio.Gui.GuiMain
    {
        /// <summary>
        /// popup通知回调
        /// </summary>
        /// <param name="visible"></param>
        public delegate void PopupVisibleDelegate(bool visible);
        /// <summary>
        /// Backing delegate for dlg_PopupVisibleDelegate; add and remove retry CompareExchange
        /// until no other thread changed the field between read and write, so no subscription is
        /// lost without locking.
        /// </summary>
        PopupVisibleDelegate nc;
        public event PopupVisibleDelegate dlg_PopupVisibleDelegate
        {
            add
            {
                PopupVisibleDelegate temp = nc;
                PopupVisibleDelegate newevent;
                do
                {
                    newevent = temp;
                    PopupVisibleDelegate newtemp = (PopupVisibleDelegate)Delegate.Combine(newevent, value);
                    temp = System.Threading.Interlocked.CompareExchange<PopupVisibleDelegate>(ref nc, newtemp, newevent);
                } while (temp != newevent);
            }
            remove
            {
                PopupVisibleDelegate temp = nc;
                PopupVisibleDelegate newevent;
                do
                {
                    newevent = temp;
                    PopupVisibleDelegate newtemp = (PopupVisibleDelegate)Delegate.Remove(newevent, value);
                    temp = System.Threading.Interlocked.CompareExchange<PopupVisibleDelegate>(ref nc, newtemp, newevent);
                } while (temp != newevent);
            }
        }

        /// <summary>
        /// 回调代理
        /// </summary>
        /// <param name="gifitem"></param>
        public delegate void PraiseThanksSelectSendHandle(GifItemMode gifitem);
        /// <summary>
        /// Backing delegate for eventPraiseThanksSelectSendCallBack, invoked from
        /// gifModeControl_eventGifItmeModeClick; its accessors use the same retry loop.
        /// </summary>
        PraiseThanksSelectSendHandle nb;
        public event PraiseThanksSelectSendHandle eventPraiseThanksSelectSendCallBack
        {
            add
            {
                PraiseThanksSelectSendHandle temp = nb;
                PraiseThanksSelectSendHandle newevent;
                do
                {
                    newevent = temp;
                    PraiseThanksSelectSendHandle newtemp = (PraiseThanksSelectSendHandle)Delegate.Combine(newevent, value);
                    temp = System.Threading.Interlocked.CompareExchange<PraiseThanksSelectSendHandle>(ref nb, newtemp, newevent);
                } while (temp != newevent);
            }
            remove
            {
                PraiseThanksSelectSendHandle temp = nb;
                PraiseThanksSelectSendHandle newevent;
                do
                {
                    newevent = temp;
                    PraiseThanksSelectSendHandle newtemp = (PraiseThanksSelectSendHandle)Delegate.Remove(newevent, value);
                    temp = System.Threading.Interlocked.CompareExchange<PraiseThanksSelectSendHandle>(ref nb, newtemp, newevent);
                } while (temp != newevent);
            }
        }

        /// <summary>
        /// 当前popup
        /// </summary>
        private Popup curPopup;

        /// <summary>
        /// pupop是否弹出中
        /// </summary>
        public bool PopupVisible { get { return this.curPopup != null && this.curPopup.Visible; } }

        /// <summary>
        /// 默认展示位置。坐标位置顶部
        /// </summary>
        public System.Drawing.Point mDefaultLocation = new System.Drawing.Point();//偏移量
        /// <summary>
        /// Defaults to teacher, so a toolbar from the parameterless constructor builds praise tiles
        /// on Load.
        /// </summary>
        UserType curUserTyper = UserType.teacher;
        public GifItemToolBar()
        {
            this.InitializeComponent();
        }

        public GifItemToolBar(bool usepopup, UserType utype)
        {
            this.InitializeComponent();
            // TopLevel false lets the form sit inside the Popup as a child control; it starts
            // hidden until the popup shows it.
            this.TopLevel = false;
            this.Visible = false;
            this.curUserTyper = utype;
            if (usepopup)
            {
                // The skin stays off here and is switched on only when the popup becomes visible,
                // in curPopup_VisibleChanged.
                this.IsShowSkin = false;
                this.IsSkinCanAddToMainParent = false;
                this.curPopup = new Popup(this);
                curPopup.VisibleChanged += curPopup_VisibleChanged;
                this.curPopup.DropShadowEnabled = false;
            }

        }
        public void ShowPopupAtLeft(Control target, System.Drawing.Point offset)
        {
            // Resets the form to the popup's origin, then opens the popup to the left of target,
            // shifted by offset.
            this.Location = new System.Drawing.Point(0, 0);
            this.curPopup.ShowAtLeft(target, offset);
        }
        /// <summary>
        /// 设置一个默认位置
        /// </summary>
        /// <param name="targetPoint"></param>
        public void SetDefaultLocation(System.Drawing.Point targetPoint)
        {
            mDefaultLocation = targetPoint;
        }
        #region 您的动画及控件
        /// <summary>
        /// 加载Gif图片
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void GifItemToolBar_Load(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // The names are crossed: praise items are built in thanksitem and collected in
            // zanItemList, and thanks items are built in zanitem and collected in thanksItemList.
            List<GifShowItem> zanItemList = new List<GifShowItem>();
            List<GifShowItem> thanksItemList = new List<GifShowItem>();

            GifShowItem zanitem = new GifShowItem();
            GifShowItem thanksitem = new GifShowItem();
            //夸一夸
            if (this.curUserTyper == UserType.teacher)
            {
                zanItemList = new List<GifShowItem>();
                // Enum.GetValues yields every PraiseStyle value sorted by value, so tiles appear
                // in that order; a value without its own case gets the ThumbsUp image.
                foreach (PraiseStyle zanstyle in Enum.GetValues(typeof(PraiseStyle)))
                {
                    thanksitem = new GifShowItem();
                    switch (zanstyle)
                    {
                        case PraiseStyle.ThumbsUp:
                            thanksitem.gifimage = global::sellaVio.Properties.Resources.学生点赞ICON;
                            break;
                        case PraiseStyle.Good:
                            thanksitem.gifimage = global::sellaVio.Properties.Resources.学生溜溜溜ICON;
                            break;
                        case PraiseStyle.Stick:
                            thanksitem.gifimage = global::sellaVio.Properties.Resources.学生棒棒哒ICON;
                            break;
                        case PraiseStyle.Perfect:
                            thanksitem.gifimage = global::sellaVio.Properties.Resources.学生完美ICON;
                            break;
                        case PraiseStyle.VeryGood:
                            thanksitem.gifimage = global::sellaVio.Properties.Resources.学生非常好ICON;
                            break;
                        default:
                            thanksitem.gifimage = global::sellaVio.Properties.Resources.学生点赞ICON;
                            break;
                    }

                    thanksitem.discription = UtilityHelper.EnumHelper.GetDescription(zanstyle, true);
                    thanksitem.sendFrom = RewardSendRole.Teacher;
                    // The enum's integer value becomes the tile's rewardType, which tells
                    // subscribers which praise was picked.
                    thanksitem.type = (int)zanstyle;
                    zanItemList.Add(thanksitem);
                }
                this.AddGifItemContent(zanItemList);
            }
            //谢一谢
            else if (this.curUserTyper == UserType.student || this.curUserTyper == UserType.parent)
            {
                thanksItemList = new List<GifShowItem>();
                foreach (ThanksStyle thanksStyle in Enum.GetValues(typeof(ThanksStyle)))
                {
                    zanitem = new GifShowItem();
                    switch (thanksStyle)
                    {
                        case ThanksStyle.Flowers:
                            zanitem.gifimage = global::sellaVio.Properties.Resources.老师送花ICON;
                            break;
                        case ThanksStyle.FingerHeart:
                            zanitem.gifimage = global::sellaVio.Properties.Resources.老师比心ICON;
                            break;
                        case ThanksStyle.Fantastic:
                            zanitem.gifimage = global::sellaVio.Properties.Resources.老师太棒啦ICON;
                            break;
                        case ThanksStyle.ThanksTeacher:
                            zanitem.gifimage = global::sellaVio.Properties.Resources.老师谢谢ICON;
                            break;
                        default:
                            zanitem.gifimage = global::sellaVio.Properties.Resources.老师送花ICON;
                            break;
                    }

                    zanitem.discription = UtilityHelper.EnumHelper.GetDescription(thanksStyle, true);
                    // sendFrom is Student for parents as well.
                    zanitem.sendFrom = RewardSendRole.Student;
                    zanitem.type = (int)thanksStyle;
                    thanksItemList.Add(zanitem);
                }
                this.AddGifItemContent(thanksItemList);
            }
        }
        /// <summary>
        /// 加入gifitem显示。
        /// </summary>
        /// <param name="itemelist"></param>
        private void AddGifItemContent(List<GifShowItem> itemelist)
        {

            // Tiles are added in list order and all use one handler; an item with a null image or
            // description yields an empty tile through GifItemMode's guard.
            for (int i = 0; i < itemelist.Count; i++)
            {
                // Uses the role/type constructor, so these tiles have no close timer and are not
                // meant for StartShow.
                GifItemMode gifModeControl = new GifItemMode(itemelist[i].gifimage, itemelist[i].discription, itemelist[i].sendFrom, itemelist[i].type);
                gifModeControl.eventGifItmeModeClick += new GifItemMode.GifItemModeClickHandle(gifModeControl_eventGifItmeModeClick);
                this.flp_panelTool.Controls.Add(gifModeControl);
            }
        }
        private void gifModeControl_eventGifItmeModeClick(GifItemMode gifitem)
        {
            // Forwards the clicked tile unchanged; with no subscribers the click is dropped.
            if (gifitem == null)
            {
                return;
            }
            if (this.nb != null)
            {
                this.nb(gifitem);
            }

        }
        /// <summary>
        /// 赞赏弹出显示窗口完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            // On show, the skin is enabled first, then placed with a manual start position and
            // kept topmost; on hide it is switched off and hidden.
            if (this.curPopup.Visible)
            {
                this.IsShowSkin = true;//必须放在此处下面才会显示
                this.StartPosition = FormStartPosition.Manual;
                this.skin.SetLocation();
                this.skin.TopMost = true;
            }
            else
            {
                this.IsShowSkin = false;
                this.skin.Visible = false;
            }
            // Subscribers learn the new visibility only after the skin has been updated.
            if (this.nc != null)
            {
                this.nc(this.curPopup.Visible);
            }
        }
        #endregion
    }
}
