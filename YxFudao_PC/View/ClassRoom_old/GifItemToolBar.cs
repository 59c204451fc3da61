/*
 * Form that lists the reward stickers a user can send, chosen by user type: teachers get one tile
 * per PraiseStyle value, and students or parents get one per ThanksStyle value. On Load each enum
 * value becomes a GifShowItem holding an icon, description, sender role and integer type.
 * AddGifItemContent then turns each item into a GifItemMode tile in the flow panel. A tile's click
 * is forwarded through eventPraiseThanksSelectSendCallBack with the clicked tile. When built with
 * usepopup, the form is hosted in a Popup, and the popup's visibility drives the skin and is
 * reported through dlg_PopupVisibleDelegate.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.Component;
using YxFudao_PC.SynerelApi;
using WhiteBoardDll_old;
using YxFudao_PC.Properties;
using System.Runtime.CompilerServices;

namespace YxFudao_PC.View.ClassRoom_old
{
    public partial class GifItemToolBar : GuiMain
    {
        /// <summary>
        /// Receives the clicked GifItemMode; its sendFrom and rewardType tell which role sent it
        /// and which style value was chosen.
        /// </summary>
        public delegate void PraiseThanksSelectSendHandle(GifItemMode gifitem);
        /// <summary>
        /// Called with the popup's current visibility each time that visibility changes.
        /// </summary>
        public delegate void PopupVisibleDelegate(bool visible);

        public Point mDefaultLocation = new Point();
        public event PraiseThanksSelectSendHandle eventPraiseThanksSelectSendCallBack = null;
        public event PopupVisibleDelegate dlg_PopupVisibleDelegate;
        private PopupTool.Popup curPopup;

        /// <summary>
        /// Returns false both when the form was built without a popup and when the popup is hidden.
        /// </summary>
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
        /// Selects the item set built on Load. The parameterless constructor keeps teacher, so that
        /// form shows the praise items.
        /// </summary>
        UserType curUserTyper = UserType.teacher;

        public GifItemToolBar()
		{
            InitializeComponent();
        }

        /// <summary>
        /// With usepopup the form is made non-top-level and hidden so the Popup can host it, and
        /// the skin starts off. Without usepopup, curPopup stays null, so ShowPopupAtLeft and the
        /// visibility handling are not available.
        /// </summary>
        public GifItemToolBar(bool usepopup, UserType utype)
        {
            InitializeComponent();
            this.TopLevel = false;
            this.Visible = false;
            this.curUserTyper = utype;

            if (usepopup)
            {
                this.IsShowSkin = false;
                this.IsSkinCanAddToMainParent = false;
                this.curPopup = new PopupTool.Popup(this);
                this.curPopup.VisibleChanged += new EventHandler(curPopup_VisibleChanged);
                this.curPopup.DropShadowEnabled = false;
            }
        }


        /// <summary>
        /// Resets the form's own location to the popup's origin, then shows the popup beside target
        /// with the given offset. This requires a form built with usepopup.
        /// </summary>
        public void ShowPopupAtLeft(Control target,Point offset)
        {
            this.Location = new Point(0, 0);
            this.curPopup.ShowAtLeft(target, offset);
        }

        /// <summary>
        /// Only stores the point in the public field.
        /// </summary>
        public void SetDefaultLocation(Point targetPoint)
        {
            this.mDefaultLocation = targetPoint;
            
        }

        private void GifItemToolBar_Load(object sender, EventArgs e)
        {
            if (sender != null)
            {
                List<GifShowItem> Teacheritemlist = new List<GifShowItem>();
                List<GifShowItem> Studentitemlist = new List<GifShowItem>();

                GifShowItem item = new GifShowItem();
                GifShowItem teacheritem = new GifShowItem();

                // Teacher items: in enum order, each PraiseStyle value gets its icon from the
                // switch (values not listed fall back to the PraiseStyleDianZan icon), its text
                // from EnumHelper.GetDescription, sendFrom teacher, and type set to the enum's
                // integer value.
                if (this.curUserTyper == UserType.teacher)
                {
                    GifShowItem o_tmpShowItem;

                    List<GifShowItem> listShowItem = new List<GifShowItem>();

                    foreach (WhiteBoardDll_old.PraiseStyle styleItem in Enum.GetValues(typeof(WhiteBoardDll_old.PraiseStyle)))
                    {
                        o_tmpShowItem = new GifShowItem();

                        switch (styleItem)
                        {
                            case WhiteBoardDll_old.PraiseStyle.PraiseStyleDianZan:
                                {
                                    o_tmpShowItem.gifimage = Resources.学生点赞ICON;
                                    break;
                                }
                            case WhiteBoardDll_old.PraiseStyle.PraiseStyleLiuLiuLiu:
                                {
                                    o_tmpShowItem.gifimage = Resources.学生溜溜溜ICON;
                                    break;
                                }
                            case WhiteBoardDll_old.PraiseStyle.PraiseStyleBangBangDa:
                                {
                                    o_tmpShowItem.gifimage = Resources.学生棒棒哒ICON;
                                    break;
                                }
                            case WhiteBoardDll_old.PraiseStyle.PraiseStyleWanMei:
                                {
                                    o_tmpShowItem.gifimage = Resources.学生完美ICON;
                                    break;
                                }
                            case WhiteBoardDll_old.PraiseStyle.PraiseStyleFeiChangHao:
                                {
                                    o_tmpShowItem.gifimage = Resources.学生非常好ICON;
                                    break;
                                }
                            default:
                                {
                                    o_tmpShowItem.gifimage = Resources.学生点赞ICON;
                                    break;
                                }
                        }

                        o_tmpShowItem.discription = EnumHelper.GetDescription(styleItem, true);
                        o_tmpShowItem.sendFrom = WhiteBoardDll_old.RewardSendRole.teacher;
                        o_tmpShowItem.type = (int)styleItem;

                        listShowItem.Add(o_tmpShowItem);
                    }


                    Studentitemlist = listShowItem;

                    AddGifItemContent(Studentitemlist);
                }
                else if (this.curUserTyper == UserType.student||this.curUserTyper==UserType.parent)
                {
                    GifShowItem o_tmpShowItem;

                    List<GifShowItem> listShowItem = new List<GifShowItem>();

                    foreach (WhiteBoardDll_old.ThanksStyle styleItem in Enum.GetValues(typeof(WhiteBoardDll_old.ThanksStyle)))
                    {
                        o_tmpShowItem = new GifShowItem();

                        switch (styleItem)
                        {
                            case WhiteBoardDll_old.ThanksStyle.送花:
                                {
                                    o_tmpShowItem.gifimage = Resources.老师送花ICON;
                                    break;
                                }
                            case WhiteBoardDll_old.ThanksStyle.比心:
                                {
                                    o_tmpShowItem.gifimage = Resources.老师比心ICON;
                                    break;
                                }
                            case WhiteBoardDll_old.ThanksStyle.太棒啦:
                                {
                                    o_tmpShowItem.gifimage = Resources.老师太棒啦ICON;
                                    break;
                                }
                            case WhiteBoardDll_old.ThanksStyle.谢谢:
                                {
                                    o_tmpShowItem.gifimage = Resources.老师谢谢ICON;
                                    break;
                                }
                            default:
                                {
                                    o_tmpShowItem.gifimage = Resources.老师送花ICON;
                                    break;
                                }
                        }

                        o_tmpShowItem.discription = EnumHelper.GetDescription(styleItem, true);
                        o_tmpShowItem.sendFrom = WhiteBoardDll_old.RewardSendRole.student;
                        o_tmpShowItem.type = (int)styleItem;

                        listShowItem.Add(o_tmpShowItem);

                    }

                    Teacheritemlist = listShowItem;

                    AddGifItemContent(Teacheritemlist);
                }
            }
        }

        /// <summary>
        /// Adds one tile per item in list order through the four-argument GifItemMode constructor,
        /// which copies role and type onto the tile, and the flow panel lays the tiles out. An item
        /// with a null image or description yields a blank tile.
        /// </summary>
        private void AddGifItemContent(List<GifShowItem> itemelist)
        {
            for (int i = 0; i < itemelist.Count; i++)
            {
                GifItemMode gifModeControl = new GifItemMode(itemelist[i].gifimage, itemelist[i].discription, itemelist[i].sendFrom, itemelist[i].type);
                // Each tile's click is routed through this form, so subscribers handle one event
                // for all tiles.
                gifModeControl.eventGifItmeModeClick += new GifItemMode.GifItemModeClickHandle(gifModeControl_eventGifItmeModeClick);
                this.flp_panelTool.Controls.Add(gifModeControl);
            }

        }

        /// <summary>
        /// Ignores a null tile and forwards any other tile unchanged.
        /// </summary>
        private void gifModeControl_eventGifItmeModeClick(GifItemMode gifitem)
        {
            if (gifitem == null)
            {
                return;
            }
            if (this.eventPraiseThanksSelectSendCallBack != null)
            {
                this.eventPraiseThanksSelectSendCallBack(gifitem);
            }
        }
        /// <summary>
        /// Keeps the skin in step with the popup: shown, positioned and set topmost while the popup
        /// is visible, and hidden otherwise. Listeners are notified only after the skin has been
        /// updated.
        /// </summary>
        void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            if (curPopup.Visible)
            {
                this.IsShowSkin = true;

                this.StartPosition = FormStartPosition.Manual;
                this.skin.SetLocation();
                this.skin.TopMost = true;
            }
            else
            {
                this.IsShowSkin = false;
                this.skin.Visible = false;
            }

            if (this.dlg_PopupVisibleDelegate != null)
            {
                this.dlg_PopupVisibleDelegate(curPopup.Visible);
            }
        }
    }

    /// <summary>
    /// Plain data for one tile; its fields map to the arguments of the four-argument GifItemMode
    /// constructor.
    /// </summary>
    public class GifShowItem
    {
        public Image gifimage;
        public string discription;
        public WhiteBoardDll_old.RewardSendRole sendFrom;
        public int type;
    }


}
