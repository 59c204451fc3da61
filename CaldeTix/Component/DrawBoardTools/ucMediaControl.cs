/*
 * A volume control for either the speaker or the microphone, with a slider that sets the device
 * volume through MediaManager, a label that shows the number, and a button that toggles mute.
 * InfoSlideBar must run before use. It sets the range, the starting value and the media type, and
 * hooks the slider's change event. Slider moves and button clicks share nowMuteState and
 * beforeMuteValue, so muting by either path can be undone by the button. Statistics events are
 * recorded for slider moves above zero and for mute clicks.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;
using CaldeTix.Process.Media;
using TalveLix.Log;
using TalveLix.Util;
using YxFudao_PC.UtilityHelper;

namespace CaldeTix.Component.DrawBoardTools
{
    public partial class ucMediaControl : TalveLix.Component.BaseFrameUC
    {
        /// <summary>
        /// Set by InfoSlideBar; MediaType.Lou routes volume to the speaker, and any other value
        /// routes it to the microphone.
        /// </summary>
        private MediaType mdtype;
        private bool nowMuteState = false;
        /// <summary>
        /// The volume restored on unmute, kept equal to the last nonzero slider value.
        /// </summary>
        private int beforeMuteValue = 100;
        /// <summary>
        /// When false, button clicks are ignored, but the slider still changes the volume.
        /// </summary>
        private bool isMediaBtnEnable = true;
        public ucMediaControl()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        #region 公共方法
        /// <summary>
        /// Stores the initial value as the restore volume, applies the range and track geometry,
        /// subscribes to slider changes, then draws the button for the current mute state.
        /// </summary>
        public void InfoSlideBar(int min, int max, int slidebaevalue, MediaType type, bool isMediaBtnEnable = true)
        {
            this.isMediaBtnEnable = isMediaBtnEnable;

            beforeMuteValue = slidebaevalue;
            lbl_PerNumber.Text = beforeMuteValue.ToString();

            slideBar1.SlideBarMaxAndMinValue = new SlideBarValueData(min, max);
            // The track is inset from the slider's size; at the designer's 180x20 this gives
            // Rectangle(15, 5, 148, 3).
            slideBar1.SlideBarRectangle = new Rectangle(15, slideBar1.Height - 15, slideBar1.Width - 32, 3);
            slideBar1.SliderValue = slidebaevalue;

            slideBar1.SlideBarValueChange += slideBarValueChangeHandle;

            mdtype = type;

            btn_MediaButton.ButtonImage = UI.GetMediaControlBtnImage(nowMuteState, mdtype);

        }
        #endregion

        #region 事件处理方法
        private void slideBarValueChangeHandle(int percentage, int valueNumber)
        {
            // Zero is not stored, so dragging to 40 and then to 0 keeps 40 for the mute button to
            // restore.
            if (valueNumber > 0)
                beforeMuteValue = valueNumber;
            lbl_PerNumber.Text = valueNumber.ToString();

            if (mdtype == MediaType.Lou)
                MediaManager.GetInstance().SetSpeakerVolume(valueNumber);
            else
                MediaManager.GetInstance().SetMicVolume(valueNumber);


            // Positive values unmute and zero mutes; a negative value changes neither the state
            // nor the image.
            if (valueNumber > 0)
            {
                nowMuteState = false;
                btn_MediaButton.ButtonImage = UI.GetMediaControlBtnImage(nowMuteState, mdtype);
                if (mdtype == MediaType.Lou)
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Btn, StaticsEvent.CLASSROOM_INVOICE_TEACHERTOP_LOUDSPEAKER_SLIDER_CLICK.ToString());
                else if (mdtype == MediaType.Mic)
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Btn, StaticsEvent.CLASSROOM_INVOICE_TEACHERTOP_MIC_SLIDER_CLICK.ToString());

            }
            else if (valueNumber == 0)
            {
                nowMuteState = true;
                btn_MediaButton.ButtonImage = UI.GetMediaControlBtnImage(nowMuteState, mdtype);
            }

        }

        private void btn_MediaButton_MouseClick(object sender, MouseEventArgs e)
        {
            if (!isMediaBtnEnable)
                return;

            if (nowMuteState)
            {
                slideBar1.SliderValue = beforeMuteValue;
                lbl_PerNumber.Text = beforeMuteValue.ToString();

                if (mdtype == MediaType.Lou)
                    MediaManager.GetInstance().SetSpeakerVolume(beforeMuteValue);
                else
                    MediaManager.GetInstance().SetMicVolume(beforeMuteValue);
            }
            else
            {
                // The slider goes to its range minimum, while the label and the device volume are
                // set to 0 whatever that minimum is.
                slideBar1.SliderValue = slideBar1.SlideBarMaxAndMinValue.MinValue;
                lbl_PerNumber.Text = "0";

                if (mdtype == MediaType.Lou)
                    MediaManager.GetInstance().SetSpeakerVolume(0);
                else
                {
                    YxStaticLoger.Instance.LogWithType(StaticLogInfoBll.LogType.LogType_UserLog.GetDescription(true), "exit classroom");
                    MediaManager.GetInstance().SetMicVolume(0);
                }

                if (mdtype == MediaType.Lou)
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Btn, StaticsEvent.CLASSROOM_INVOICE_TEACHERTOP_LOUDSPEAKER_CLOSE.ToString());
                else if (mdtype == MediaType.Mic)
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Btn, StaticsEvent.CLASSROOM_INVOICE_TEACHERTOP_MIC_CLOSE.ToString());
            }

            // Toggled after either branch so that the image drawn next matches the new state.
            nowMuteState = !nowMuteState;
            btn_MediaButton.ButtonImage = UI.GetMediaControlBtnImage(nowMuteState, mdtype);
        }
        #endregion
    }
}
