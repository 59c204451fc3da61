/*
 * Maps UI state to bitmap images from the project's Resources. Callers pass a control name, flags,
 * a device type, a pen colour or a media type, and get back an Image to show. Each method is a
 * static, stateless lookup, so calls can come in any order. Several methods return null when the
 * input matches none of their cases, so callers must handle a missing image.
 */
using System.Drawing;
using TalveLix.Models;
using FenvaTix.Core.CoreApi;
using CaldeTix.Component.DrawBoardTools;
using CaldeTix.Properties;
namespace CaldeTix.Component
{
    /// <summary>
    /// Holds only static lookup methods and no fields, so no instance ever needs to be created.
    /// </summary>
    class UI
    {
        /// <summary>
        /// Picks a top-bar icon by exact, case-sensitive control name: isSelected chooses the
        /// "_select" or "_disable" set, and turnon chooses between the normal and alternate variant
        /// for the four buttons that have one.
        /// </summary>
        public static Image getIconImage(string controlName, bool isSelected, bool turnon = true)
        {
            // Every selected name is tested first, then every unselected one; since each test
            // pairs a name with a flag value, at most one branch can match.
            if (controlName == "btnExit" && isSelected)
            {
                return Resources.class_top_exit_select;
            }
            else if (controlName == "btnMin" && isSelected)
            {
                return Resources.class_top_min_select;
            }
            else if (controlName == "btnMore" && isSelected)
            {
                return Resources.class_top_more_select;
            }
            else if (controlName == "btnResource" && isSelected)
            {
                return Resources.class_top_file_select;
            }
            else if (controlName == "btnIm" && isSelected)
            {
                // For the four toggle buttons, turnon set to false gives the "close" variant, or
                // the "haveinfo" variant for btnIm; the other four buttons ignore turnon.
                if (turnon) return Resources.class_top_chat_select;
                else return Resources.class_top_chat_select_haveinfo;
            }
            else if (controlName == "btnVideo" && isSelected)
            {
                if (turnon) return Resources.class_top_cam_select;
                else return Resources.class_top_cam_close_select;
            }
            else if (controlName == "btnMic" && isSelected)
            {
                if (turnon) return Resources.class_top_mic_select;
                else return Resources.class_top_mic_close_select;
            }
            else if (controlName == "btnSpeaker" && isSelected)
            {
                if (turnon) return Resources.class_top_lou_select;
                else return Resources.class_top_lou_close_select;
            }
            else if (controlName == "btnExit" && !isSelected)
            {
                return Resources.class_top_exit_disable;
            }
            else if (controlName == "btnMin" && !isSelected)
            {
                return Resources.class_top_min_disable;
            }
            else if (controlName == "btnMore" && !isSelected)
            {
                return Resources.class_top_more_disable;
            }
            else if (controlName == "btnResource" && !isSelected)
            {
                return Resources.class_top_file_disable;
            }
            else if (controlName == "btnIm" && !isSelected)
            {
                if (turnon) return Resources.class_top_chat_disable;
                else return Resources.class_top_chat_disable_haveinfo;
            }
            else if (controlName == "btnVideo" && !isSelected)
            {
                if (turnon) return Resources.class_top_cam_disable;
                else return Resources.class_top_cam_close_disable;
            }
            else if (controlName == "btnMic" && !isSelected)
            {
                if (turnon) return Resources.class_top_mic_disable;
                else return Resources.class_top_mic_close_disable;
            }
            else if (controlName == "btnSpeaker" && !isSelected)
            {
                if (turnon) return Resources.class_top_lou_disable;
                else return Resources.class_top_lou_close_disable;
            }
            // Any name outside the eight listed, including null, falls through to here and gets no
            // image.
            return null;
        }

        /// <summary>
        /// Chooses a student GIF in thanks mode and a teacher GIF otherwise, keyed by type; the
        /// order of resource numbers differs from the type number.
        /// </summary>
        public static Image getThanksPraiseGifImage(bool isThanksMode, int type)
        {
            // This default is returned for any unmatched type in either mode, so thanks mode with
            // type 5 or 0 still yields gif_teacher_1.
            Image image = Resources.gif_teacher_1;
            if (isThanksMode)
            {
                // Worked example: type 1 gives gif_student_4 and type 4 gives gif_student_1; only
                // types 1 to 4 are mapped here.
                switch (type)
                {
                    case 1:
                        image = Resources.gif_student_4;
                        break;
                    case 2:
                        image = Resources.gif_student_2;
                        break;
                    case 3:
                        image = Resources.gif_student_3;
                        break;
                    case 4:
                        image = Resources.gif_student_1;
                        break;
                }
            }
            else
            {
                // Types 1 to 5 are mapped here, with type 5 giving the same image as the default.
                switch (type)
                {
                    case 1:
                        image = Resources.gif_teacher_5;
                        break;
                    case 2:
                        image = Resources.gif_teacher_3;
                        break;
                    case 3:
                        image = Resources.gif_teacher_4;
                        break;
                    case 4:
                        image = Resources.gif_teacher_2;
                        break;
                    case 5:
                        image = Resources.gif_teacher_1;
                        break;
                }
            }
            return image;
        }

        /// <summary>
        /// Phones and pads share one icon per form factor across both mobile platforms, and Windows
        /// and every unlisted Device value get the PC icon.
        /// </summary>
        public static Image getMemberListDeviceIcon(Device DeviceType)
        {
            Image ret = Resources.class_memberlist_device_pc;
            switch (DeviceType)
            {
                case Device.Windows:
                    ret = Resources.class_memberlist_device_pc;
                    break;
                case Device.AndroidPhone:
                case Device.iOSPhone:
                    ret = Resources.class_memberlist_device_phone;
                    break;
                case Device.AndroidPad:
                case Device.iOSPad:
                    ret = Resources.class_memberlist_device_pad;
                    break;
                default:
                    ret = Resources.class_memberlist_device_pc;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// A mic that is not muted gets the plain icon, and a muted one gets the "_default" icon.
        /// </summary>
        public static Image getMemberListMicIcon(bool isMuted)
        {
            if (!isMuted)
            {
                return Resources.class_memberlist_mic;
            }
            else
            {
                return Resources.class_memberlist_mic_default;
            }
        }

        /// <summary>
        /// An open camera gets the plain icon, and a closed one gets the "_default" icon.
        /// </summary>
        public static Image getMemberListVideoIcon(bool isOpen)
        {
            if (isOpen)
            {
                return Resources.class_memberlist_cam;
            }
            else
            {
                return Resources.class_memberlist_cam_default;
            }
        }

        /// <summary>
        /// Only the four listed colours have pen icons, and any other colour returns null.
        /// </summary>
        public static Image getPenIcon(Color color)
        {
            Image icon = null;
            // System.Drawing.Color equality also compares whether the colour is named, so a colour
            // built with FromArgb using black's values does not match Color.Black.
            if (color == Color.Black)
            {
                icon = Resources.class_toolstrip_pen_black;
            }
            else if (color == Color.Red)
            {
                icon = Resources.class_toolstrip_pen_red;
            }
            else if (color == Color.Green)
            {
                icon = Resources.class_toolstrip_pen_green;
            }
            else if (color == Color.Blue)
            {
                icon = Resources.class_toolstrip_pen_blue;
            }
            return icon;
        }

        /// <summary>
        /// Chooses between the small and big hanging-plate images by the minimize flag.
        /// </summary>
        public static Image getViewAnswerMinIcon(bool isMinimize)
        {
            if (isMinimize) { return Resources.hanged_plate_icon_small_2x; }
            else
            {
                return Resources.hanged_plate_icon_big_2x;
            }
        }

        /// <summary>
        /// Only MediaType.Lou and MediaType.Mic produce an image, and any other type returns null.
        /// </summary>
        public static Image GetMediaControlBtnImage(bool nowstate, MediaType type)
        {
            Image ret = null;
            if (type == MediaType.Lou)
            {
                if (nowstate)
                {
                    ret = Resources.class_media_lou_mute;
                }
                else
                {
                    ret = Resources.class_top_lou_disable;
                }
            }
            // This is a separate if rather than an else, but the two type tests cannot both hold,
            // so it never overwrites the Lou result.
            if (type == MediaType.Mic)
            {
                if (nowstate)
                {
                    ret = Resources.class_media_mic_mute;
                }
                else
                {
                    ret = Resources.class_top_mic_disable;
                }
            }
            // When nowstate is false, this returns the same "_disable" images that getIconImage
            // gives for an unselected btnSpeaker or btnMic with turnon set to true.
            return ret;
        }
    }
}
