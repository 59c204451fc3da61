// Stand-in for the strongly typed resource class of the CaldeTix kit (its .resx is not in the
// repository). Same shape as the generated designer classes of the other parts: each property
// loads the image of that name from the "CaldeTix.Properties.Resources" manifest resource.
namespace CaldeTix.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CaldeTix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static global::System.Drawing.Bitmap btnclose
        {
            get
            {
                object obj = ResourceManager.GetObject("btnclose", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_media_lou_mute
        {
            get
            {
                object obj = ResourceManager.GetObject("class_media_lou_mute", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_media_mic_mute
        {
            get
            {
                object obj = ResourceManager.GetObject("class_media_mic_mute", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_memberlist_cam
        {
            get
            {
                object obj = ResourceManager.GetObject("class_memberlist_cam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_memberlist_cam_default
        {
            get
            {
                object obj = ResourceManager.GetObject("class_memberlist_cam_default", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_memberlist_device_pad
        {
            get
            {
                object obj = ResourceManager.GetObject("class_memberlist_device_pad", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_memberlist_device_pc
        {
            get
            {
                object obj = ResourceManager.GetObject("class_memberlist_device_pc", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_memberlist_device_phone
        {
            get
            {
                object obj = ResourceManager.GetObject("class_memberlist_device_phone", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_memberlist_mic
        {
            get
            {
                object obj = ResourceManager.GetObject("class_memberlist_mic", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_memberlist_mic_default
        {
            get
            {
                object obj = ResourceManager.GetObject("class_memberlist_mic_default", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_tool_Thumbsup_student_flower
        {
            get
            {
                object obj = ResourceManager.GetObject("class_tool_Thumbsup_student_flower", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_tool_Thumbsup_student_lou
        {
            get
            {
                object obj = ResourceManager.GetObject("class_tool_Thumbsup_student_lou", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_tool_Thumbsup_student_nice
        {
            get
            {
                object obj = ResourceManager.GetObject("class_tool_Thumbsup_student_nice", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_tool_Thumbsup_student_thu
        {
            get
            {
                object obj = ResourceManager.GetObject("class_tool_Thumbsup_student_thu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_tool_Thumbsup_teacher_gj
        {
            get
            {
                object obj = ResourceManager.GetObject("class_tool_Thumbsup_teacher_gj", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_tool_Thumbsup_teacher_good
        {
            get
            {
                object obj = ResourceManager.GetObject("class_tool_Thumbsup_teacher_good", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_tool_Thumbsup_teacher_nice
        {
            get
            {
                object obj = ResourceManager.GetObject("class_tool_Thumbsup_teacher_nice", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_tool_Thumbsup_teacher_perfect
        {
            get
            {
                object obj = ResourceManager.GetObject("class_tool_Thumbsup_teacher_perfect", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_tool_Thumbsup_teacher_six
        {
            get
            {
                object obj = ResourceManager.GetObject("class_tool_Thumbsup_teacher_six", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_tool_pen_size_big
        {
            get
            {
                object obj = ResourceManager.GetObject("class_tool_pen_size_big", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_tool_pen_size_medium
        {
            get
            {
                object obj = ResourceManager.GetObject("class_tool_pen_size_medium", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_tool_pen_size_select
        {
            get
            {
                object obj = ResourceManager.GetObject("class_tool_pen_size_select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_tool_pen_size_small
        {
            get
            {
                object obj = ResourceManager.GetObject("class_tool_pen_size_small", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_Thumbsup
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_Thumbsup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_blackboard
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_blackboard", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_blackboard_turn
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_blackboard_turn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_blackboard_xuanfu
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_blackboard_xuanfu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_pen_black
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_pen_black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_pen_blue
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_pen_blue", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_pen_green
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_pen_green", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_pen_red
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_pen_red", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_photo
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_photo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_rubber
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_rubber", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_screenshot
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_screenshot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_shape
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_shape", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_shape_coordinate
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_shape_coordinate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_shape_dotted
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_shape_dotted", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_shape_equtriangle
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_shape_equtriangle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_shape_line
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_shape_line", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_shape_parallelogram
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_shape_parallelogram", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_shape_rectangle
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_shape_rectangle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_shape_rhombus
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_shape_rhombus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_shape_rigtrapezoid
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_shape_rigtrapezoid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_shape_rigtriangle
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_shape_rigtriangle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_shape_round
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_shape_round", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_shape_semicircle
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_shape_semicircle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_toolstrip_shape_trapezoid
        {
            get
            {
                object obj = ResourceManager.GetObject("class_toolstrip_shape_trapezoid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_cam_close_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_cam_close_disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_cam_close_select
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_cam_close_select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_cam_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_cam_disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_cam_select
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_cam_select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_chat_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_chat_disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_chat_disable_haveinfo
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_chat_disable_haveinfo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_chat_select
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_chat_select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_chat_select_haveinfo
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_chat_select_haveinfo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_exit_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_exit_disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_exit_select
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_exit_select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_file_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_file_disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_file_select
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_file_select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_lou_close_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_lou_close_disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_lou_close_select
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_lou_close_select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_lou_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_lou_disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_lou_select
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_lou_select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_mic_close_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_mic_close_disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_mic_close_select
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_mic_close_select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_mic_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_mic_disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_mic_select
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_mic_select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_min_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_min_disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_min_select
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_min_select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_more_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_more_disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap class_top_more_select
        {
            get
            {
                object obj = ResourceManager.GetObject("class_top_more_select", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap classback
        {
            get
            {
                object obj = ResourceManager.GetObject("classback", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap gif_student_1
        {
            get
            {
                object obj = ResourceManager.GetObject("gif_student_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap gif_student_2
        {
            get
            {
                object obj = ResourceManager.GetObject("gif_student_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap gif_student_3
        {
            get
            {
                object obj = ResourceManager.GetObject("gif_student_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap gif_student_4
        {
            get
            {
                object obj = ResourceManager.GetObject("gif_student_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap gif_teacher_1
        {
            get
            {
                object obj = ResourceManager.GetObject("gif_teacher_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap gif_teacher_2
        {
            get
            {
                object obj = ResourceManager.GetObject("gif_teacher_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap gif_teacher_3
        {
            get
            {
                object obj = ResourceManager.GetObject("gif_teacher_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap gif_teacher_4
        {
            get
            {
                object obj = ResourceManager.GetObject("gif_teacher_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap gif_teacher_5
        {
            get
            {
                object obj = ResourceManager.GetObject("gif_teacher_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap hanged_plate_icon_big_2x
        {
            get
            {
                object obj = ResourceManager.GetObject("hanged_plate_icon_big_2x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap hanged_plate_icon_small_2x
        {
            get
            {
                object obj = ResourceManager.GetObject("hanged_plate_icon_small_2x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap home_icon_dui
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_dui", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap home_icon_guan
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_guan", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap home_icon_xiazai
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_xiazai", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap home_icon_zhuan
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_zhuan", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap lesson_icon_gray_2x
        {
            get
            {
                object obj = ResourceManager.GetObject("lesson_icon_gray_2x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap lesson_icon_yellow_2x
        {
            get
            {
                object obj = ResourceManager.GetObject("lesson_icon_yellow_2x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap loading21
        {
            get
            {
                object obj = ResourceManager.GetObject("loading21", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap pointpower_icon_fixed_2x
        {
            get
            {
                object obj = ResourceManager.GetObject("pointpower_icon_fixed_2x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap pointpower_icon_ppt_2x
        {
            get
            {
                object obj = ResourceManager.GetObject("pointpower_icon_ppt_2x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap pointpower_icon_quxiao2
        {
            get
            {
                object obj = ResourceManager.GetObject("pointpower_icon_quxiao2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap pointpower_icon_search_2x
        {
            get
            {
                object obj = ResourceManager.GetObject("pointpower_icon_search_2x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap wd_icon_jpg
        {
            get
            {
                object obj = ResourceManager.GetObject("wd_icon_jpg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap wd_icon_pdf
        {
            get
            {
                object obj = ResourceManager.GetObject("wd_icon_pdf", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
