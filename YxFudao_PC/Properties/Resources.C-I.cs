namespace YxFudao_PC.Properties {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class Resources {
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_icon_zjsj {
            // Every get runs the lookup again, because nothing in this property caches the result.
            // Reading it repeatedly, for example in a paint handler, repeats the lookup each time.
            get {
                // The key literal must match the .resx entry name character for character. The
                // property name only mirrors it, so renaming one without the other still compiles
                // but looks up a different entry or none.
                object obj = ResourceManager.GetObject("connectclass_icon_zjsj", resourceCulture);
                // The cast succeeds only when the stored object is a Bitmap or null. A null result
                // passes through unchanged, so a missing image surfaces later as a null Image on a
                // control, not at this line.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_icon_zjsj1 {
            get {
                // This key differs from connectclass_icon_zjsj only by the trailing 1. The two are
                // separate entries that may hold different images, so swapping which one a control
                // uses changes what is drawn.
                object obj = ResourceManager.GetObject("connectclass_icon_zjsj1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_icon_zjtx {
            get {
                object obj = ResourceManager.GetObject("connectclass_icon_zjtx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_icon_zjtx1 {
            get {
                object obj = ResourceManager.GetObject("connectclass_icon_zjtx1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_icon_zjzbx {
            get {
                object obj = ResourceManager.GetObject("connectclass_icon_zjzbx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_icon_zjzbx1 {
            get {
                object obj = ResourceManager.GetObject("connectclass_icon_zjzbx1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_icon_zx {
            get {
                object obj = ResourceManager.GetObject("connectclass_icon_zx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_icon_zx1 {
            get {
                object obj = ResourceManager.GetObject("connectclass_icon_zx1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_img_bg {
            get {
                object obj = ResourceManager.GetObject("connectclass_img_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_img_bg1 {
            get {
                object obj = ResourceManager.GetObject("connectclass_img_bg1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_img_btn {
            get {
                object obj = ResourceManager.GetObject("connectclass_img_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_img_btn_default {
            get {
                // The _default and _pressed images are separate keys, and this getter does not
                // track button state. The caller must assign the matching image when the state
                // changes.
                object obj = ResourceManager.GetObject("connectclass_img_btn_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_img_btn_default1 {
            get {
                object obj = ResourceManager.GetObject("connectclass_img_btn_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_img_btn_pressed {
            get {
                // A pressed image is read the same way as its default counterpart. If it is
                // missing, the control gets null on press while its default image still shows.
                object obj = ResourceManager.GetObject("connectclass_img_btn_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_img_btn_pressed1 {
            get {
                object obj = ResourceManager.GetObject("connectclass_img_btn_pressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_img_btn1 {
            get {
                // connectclass_img_btn1 is its own key, distinct from
                // connectclass_img_btn_default1 and connectclass_img_btn_pressed1, even though all
                // three end in 1.
                object obj = ResourceManager.GetObject("connectclass_img_btn1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_tost_fs {
            get {
                object obj = ResourceManager.GetObject("connectclass_tost_fs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_tost_fs1 {
            get {
                object obj = ResourceManager.GetObject("connectclass_tost_fs1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_tost_tj {
            get {
                object obj = ResourceManager.GetObject("connectclass_tost_tj", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_tost_tj1 {
            get {
                object obj = ResourceManager.GetObject("connectclass_tost_tj1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_tost_ts {
            get {
                object obj = ResourceManager.GetObject("connectclass_tost_ts", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass_tost_ts1 {
            get {
                object obj = ResourceManager.GetObject("connectclass_tost_ts1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap connectclass1 {
            get {
                // connectclass1 is a separate entry from the connectclass_ family above. It is
                // read as a Bitmap like them, but it does not share their keys.
                object obj = ResourceManager.GetObject("connectclass1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap course_icon_remind_2x {
            get {
                // The _2x and _3x entries are separate keys, and this getter does no scaling or
                // resolution choice. Whichever property the caller reads is the image it gets, at
                // the size stored in the entry.
                object obj = ResourceManager.GetObject("course_icon_remind_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap course_icon_remind_2x1 {
            get {
                object obj = ResourceManager.GetObject("course_icon_remind_2x1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap course_icon_remind_3x {
            get {
                // If a caller picks between _2x and _3x by screen scale, that choice lives outside
                // this class. Both getters behave identically apart from the key.
                object obj = ResourceManager.GetObject("course_icon_remind_3x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap course_icon_remind_3x1 {
            get {
                object obj = ResourceManager.GetObject("course_icon_remind_3x1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap device_pad {
            get {
                // device_pad, device_phone and device_windows each read their own key. A caller
                // that picks one from a device value needs its own mapping, since none exists
                // here.
                object obj = ResourceManager.GetObject("device_pad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap device_phone {
            get {
                object obj = ResourceManager.GetObject("device_phone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap device_windows {
            get {
                object obj = ResourceManager.GetObject("device_windows", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        public static string DllConfig {
            get {
                // This is the only string entry here. It goes through GetString, so no cast is
                // applied and nothing is parsed. Any format rules belong to the code that reads
                // it, and that code should allow for a null value before splitting or parsing.
                return ResourceManager.GetString("DllConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap down {
            get {
                object obj = ResourceManager.GetObject("down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap down_copy {
            get {
                // down_copy and down_copy1 are distinct keys from down and down1. The _copy in the
                // name does not mean this getter copies anything.
                object obj = ResourceManager.GetObject("down_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap down_copy1 {
            get {
                object obj = ResourceManager.GetObject("down_copy1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap down1 {
            get {
                object obj = ResourceManager.GetObject("down1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 System.Byte[] 的本地化资源。
        /// </summary>
        public static byte[] eraser {
            get {
                // Unlike eraser_default, eraser_default1 and eraser1, which share this name but
                // are read as Bitmap and Icon, this entry is read as a raw byte array. The types
                // are not interchangeable. If the stored object is not a byte[], the cast below
                // throws InvalidCastException.
                object obj = ResourceManager.GetObject("eraser", resourceCulture);
                // Nothing checks the length here, so an empty array reaches the caller unchanged.
                // A missing entry that yields null also comes back as null, not as an empty array.
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap eraser_default {
            get {
                // eraser_default is read as a Bitmap even though eraser is a byte[] and eraser1 an
                // Icon. Each property's cast must stay matched to the type stored under its own
                // key.
                object obj = ResourceManager.GetObject("eraser_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap eraser_default1 {
            get {
                object obj = ResourceManager.GetObject("eraser_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Icon 的 Icon 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Icon eraser1 {
            get {
                // This is the only entry in this part typed as System.Drawing.Icon. Code that
                // needs a Bitmap must convert it, because casting this object straight to Bitmap
                // fails.
                object obj = ResourceManager.GetObject("eraser1", resourceCulture);
                // A null result passes through the Icon cast unchanged, so a missing entry shows
                // up where the icon is used, not here.
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Example {
            get {
                object obj = ResourceManager.GetObject("Example", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Example1 {
            get {
                object obj = ResourceManager.GetObject("Example1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap excellent {
            get {
                object obj = ResourceManager.GetObject("excellent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap excellent1 {
            get {
                object obj = ResourceManager.GetObject("excellent1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap file {
            get {
                object obj = ResourceManager.GetObject("file", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap file_notning_big_2x {
            get {
                // The key keeps the spelling file_notning. Changing the text to any other spelling
                // looks up a different entry.
                object obj = ResourceManager.GetObject("file_notning_big_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap file_notning_small_2x {
            get {
                // The big and small variants are separate keys, and no size check happens here. A
                // caller that needs a given pixel size must check the returned Bitmap itself.
                object obj = ResourceManager.GetObject("file_notning_small_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap file1 {
            get {
                object obj = ResourceManager.GetObject("file1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap fileDefault {
            get {
                object obj = ResourceManager.GetObject("fileDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap fileDefault1 {
            get {
                object obj = ResourceManager.GetObject("fileDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap filePressed {
            get {
                object obj = ResourceManager.GetObject("filePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap filePressed1 {
            get {
                object obj = ResourceManager.GetObject("filePressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap formmax {
            get {
                object obj = ResourceManager.GetObject("formmax", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap good {
            get {
                object obj = ResourceManager.GetObject("good", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap good1 {
            get {
                object obj = ResourceManager.GetObject("good1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Group_5 {
            get {
                // Group_5 and Group_51 are two keys. Group_51 is not Group_5 with an index
                // appended by this code.
                object obj = ResourceManager.GetObject("Group_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Group_51 {
            get {
                object obj = ResourceManager.GetObject("Group_51", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap hanged_plate_icon_big_2x {
            get {
                // The hanged_plate_icon_ entries for big, open, small and turn each read their own
                // key. Switching between them is left to the caller.
                object obj = ResourceManager.GetObject("hanged_plate_icon_big_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap hanged_plate_icon_open_2x {
            get {
                object obj = ResourceManager.GetObject("hanged_plate_icon_open_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap hanged_plate_icon_small_2x {
            get {
                object obj = ResourceManager.GetObject("hanged_plate_icon_small_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap hanged_plate_icon_turn_2x {
            get {
                object obj = ResourceManager.GetObject("hanged_plate_icon_turn_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap headdefault {
            get {
                object obj = ResourceManager.GetObject("headdefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap headdefault1 {
            get {
                object obj = ResourceManager.GetObject("headdefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap hint1 {
            get {
                // hint1, hint11, hint2 and hint21 are four distinct keys. The trailing digits are
                // part of each name and are not computed.
                object obj = ResourceManager.GetObject("hint1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap hint11 {
            get {
                object obj = ResourceManager.GetObject("hint11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap hint2 {
            get {
                object obj = ResourceManager.GetObject("hint2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap hint21 {
            get {
                object obj = ResourceManager.GetObject("hint21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap home_icon_default_chengguotu_2x {
            get {
                object obj = ResourceManager.GetObject("home_icon_default_chengguotu_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap home_icon_genduo {
            get {
                object obj = ResourceManager.GetObject("home_icon_genduo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap home_icon_guanbi {
            get {
                object obj = ResourceManager.GetObject("home_icon_guanbi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap home_icon_jiantou {
            get {
                object obj = ResourceManager.GetObject("home_icon_jiantou", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap home_icon_shangchuan {
            get {
                object obj = ResourceManager.GetObject("home_icon_shangchuan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap home_tab_huifang_default {
            get {
                // The home_tab_huifang default and pressed images, with and without the trailing
                // 1, are four separate keys. A tab that toggles state must pick the matching pair.
                object obj = ResourceManager.GetObject("home_tab_huifang_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap home_tab_huifang_default1 {
            get {
                object obj = ResourceManager.GetObject("home_tab_huifang_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap home_tab_huifang_pressed {
            get {
                object obj = ResourceManager.GetObject("home_tab_huifang_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap home_tab_huifang_pressed1 {
            get {
                object obj = ResourceManager.GetObject("home_tab_huifang_pressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Homework {
            get {
                object obj = ResourceManager.GetObject("Homework", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Homework1 {
            get {
                object obj = ResourceManager.GetObject("Homework1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_chenggong {
            get {
                object obj = ResourceManager.GetObject("icon_chenggong", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_guanbi {
            get {
                object obj = ResourceManager.GetObject("icon_guanbi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_Help {
            get {
                object obj = ResourceManager.GetObject("icon_Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_Help1 {
            get {
                object obj = ResourceManager.GetObject("icon_Help1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_huifang {
            get {
                object obj = ResourceManager.GetObject("icon_huifang", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_huifang2 {
            get {
                // icon_huifang2 is a separate entry from icon_huifang. The 2 is part of the key,
                // not a variant this getter selects.
                object obj = ResourceManager.GetObject("icon_huifang2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_jiantouzuo {
            get {
                object obj = ResourceManager.GetObject("icon_jiantouzuo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_jiantouzyou {
            get {
                object obj = ResourceManager.GetObject("icon_jiantouzyou", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_kebiao {
            get {
                object obj = ResourceManager.GetObject("icon_kebiao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_kebiao2 {
            get {
                object obj = ResourceManager.GetObject("icon_kebiao2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_top_close {
            get {
                object obj = ResourceManager.GetObject("icon_main_top_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_top_kefu {
            get {
                object obj = ResourceManager.GetObject("icon_main_top_kefu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_top_logo_parent {
            get {
                // The parent, student and teacher logos are three keys. Nothing here picks one
                // from the signed-in role, so the caller chooses which property to read.
                object obj = ResourceManager.GetObject("icon_main_top_logo_parent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_top_logo_student {
            get {
                object obj = ResourceManager.GetObject("icon_main_top_logo_student", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_top_logo_teacher {
            get {
                object obj = ResourceManager.GetObject("icon_main_top_logo_teacher", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_top_max {
            get {
                // The max and min images for the window's top bar are separate keys. This getter
                // only returns the image and changes no window state.
                object obj = ResourceManager.GetObject("icon_main_top_max", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_top_min {
            get {
                object obj = ResourceManager.GetObject("icon_main_top_min", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_top_refresh {
            get {
                object obj = ResourceManager.GetObject("icon_main_top_refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_newlogo {
            get {
                object obj = ResourceManager.GetObject("icon_newlogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_Ok {
            get {
                object obj = ResourceManager.GetObject("icon_Ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_Ok1 {
            get {
                object obj = ResourceManager.GetObject("icon_Ok1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_order_applyfor_submit {
            get {
                object obj = ResourceManager.GetObject("icon_order_applyfor_submit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_order_warning {
            get {
                object obj = ResourceManager.GetObject("icon_order_warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_orderclass_disable {
            get {
                object obj = ResourceManager.GetObject("icon_orderclass_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_orderclass_select {
            get {
                object obj = ResourceManager.GetObject("icon_orderclass_select", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_queshengye {
            get {
                object obj = ResourceManager.GetObject("icon_queshengye", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_choose_none {
            get {
                // icon_role_choose_none, _student and _teacher each read their own key. A null
                // result for any of them leaves that choice drawn without an image.
                object obj = ResourceManager.GetObject("icon_role_choose_none", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_choose_student {
            get {
                object obj = ResourceManager.GetObject("icon_role_choose_student", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_choose_teacher {
            get {
                object obj = ResourceManager.GetObject("icon_role_choose_teacher", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_jiazhang_disable {
            get {
                object obj = ResourceManager.GetObject("icon_role_jiazhang_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_jiazhang_selecte {
            get {
                // The key keeps the text selecte as written. Editing it to match another
                // property's spelling would look up a different entry, and the cast would then get
                // null.
                object obj = ResourceManager.GetObject("icon_role_jiazhang_selecte", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_laoshi_disable {
            get {
                object obj = ResourceManager.GetObject("icon_role_laoshi_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_laoshi_selecte {
            get {
                object obj = ResourceManager.GetObject("icon_role_laoshi_selecte", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_option_selected {
            get {
                object obj = ResourceManager.GetObject("icon_role_option_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_option_top_student {
            get {
                object obj = ResourceManager.GetObject("icon_role_option_top_student", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_option_top_teacher {
            get {
                object obj = ResourceManager.GetObject("icon_role_option_top_teacher", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_student_close {
            get {
                object obj = ResourceManager.GetObject("icon_role_student_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_teacer_close {
            get {
                // The key keeps the text teacer as written, while the neighbouring student key
                // spells its role word differently. Each property must keep passing its own exact
                // key.
                object obj = ResourceManager.GetObject("icon_role_teacer_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_xuesheng_disable {
            get {
                // The _disable and _selecte images for each role are separate keys. Showing the
                // right one for the current selection is the caller's job.
                object obj = ResourceManager.GetObject("icon_role_xuesheng_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_role_xuesheng_selecte {
            get {
                object obj = ResourceManager.GetObject("icon_role_xuesheng_selecte", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_roleform_close {
            get {
                object obj = ResourceManager.GetObject("icon_roleform_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_search_2x {
            get {
                object obj = ResourceManager.GetObject("icon_search_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_shangchu {
            get {
                object obj = ResourceManager.GetObject("icon_shangchu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_shangchuan {
            get {
                object obj = ResourceManager.GetObject("icon_shangchuan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_shibai {
            get {
                object obj = ResourceManager.GetObject("icon_shibai", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_shuaxin {
            get {
                object obj = ResourceManager.GetObject("icon_shuaxin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_teacher_vertify_Not_through {
            get {
                // The Not_through and through entries differ only in that part of the key,
                // including its case. Each stays bound to the image stored under its exact name.
                object obj = ResourceManager.GetObject("icon_teacher_vertify_Not_through", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_teacher_vertify_through {
            get {
                object obj = ResourceManager.GetObject("icon_teacher_vertify_through", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_teacherState_bukejian {
            get {
                // The icon_teacherState_ entries are five separate keys, and this class holds no
                // state value. Mapping a state to one of them happens wherever the state is known.
                object obj = ResourceManager.GetObject("icon_teacherState_bukejian", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_teacherState_sijingkejian {
            get {
                object obj = ResourceManager.GetObject("icon_teacherState_sijingkejian", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_teacherState_sueshengkejian {
            get {
                // The key keeps sueshengkejian as written. It is not derived from the other
                // teacherState keys.
                object obj = ResourceManager.GetObject("icon_teacherState_sueshengkejian", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_teacherState_yinshen {
            get {
                object obj = ResourceManager.GetObject("icon_teacherState_yinshen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_teacherState_zaixian {
            get {
                object obj = ResourceManager.GetObject("icon_teacherState_zaixian", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_tianxie {
            get {
                object obj = ResourceManager.GetObject("icon_tianxie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_tihuan {
            get {
                object obj = ResourceManager.GetObject("icon_tihuan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_tixing {
            get {
                object obj = ResourceManager.GetObject("icon_tixing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_wenhao {
            get {
                object obj = ResourceManager.GetObject("icon_wenhao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_xiaoxi {
            get {
                object obj = ResourceManager.GetObject("icon_xiaoxi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_xiaoxi2 {
            get {
                // icon_xiaoxi2 reads its own key, apart from icon_xiaoxi. The suffix is part of
                // the name.
                object obj = ResourceManager.GetObject("icon_xiaoxi2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_youhua {
            get {
                object obj = ResourceManager.GetObject("icon_youhua", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_yue {
            get {
                object obj = ResourceManager.GetObject("icon_yue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_yue2 {
            get {
                object obj = ResourceManager.GetObject("icon_yue2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_yueke {
            get {
                // icon_yueke and icon_yueke2, like icon_yue and icon_yue2, are pairs of separate
                // keys with no shared lookup.
                object obj = ResourceManager.GetObject("icon_yueke", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap icon_yueke2 {
            get {
                object obj = ResourceManager.GetObject("icon_yueke2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap imgfail {
            get {
                // imgfail and imgloading are ordinary Bitmap entries. If either is missing, a
                // caller that shows it as a fallback while another image loads gets null for the
                // fallback too.
                object obj = ResourceManager.GetObject("imgfail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap imgloading {
            get {
                object obj = ResourceManager.GetObject("imgloading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap imgMicbubble {
            get {
                object obj = ResourceManager.GetObject("imgMicbubble", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap imgMicbubble1 {
            get {
                object obj = ResourceManager.GetObject("imgMicbubble1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap imgMicbubble11 {
            get {
                // imgMicbubble, imgMicbubble1, imgMicbubble11 and imgMicbubble2 are four distinct
                // keys. The digits are fixed text in each name.
                object obj = ResourceManager.GetObject("imgMicbubble11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap imgMicbubble2 {
            get {
                object obj = ResourceManager.GetObject("imgMicbubble2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap imgshortcut {
            get {
                object obj = ResourceManager.GetObject("imgshortcut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap imgshortcut1 {
            get {
                // imgshortcut1 is separate from imgshortcut, and the lookup and cast are the same
                // as for every other Bitmap entry here.
                object obj = ResourceManager.GetObject("imgshortcut1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   类似于 System.Drawing.Bitmap 的 Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap ImgSpeakerbubble {
            get {
                // The key starts with a capital I, unlike the img-prefixed entries above. It must
                // stay exactly as written to find the entry.
                object obj = ResourceManager.GetObject("ImgSpeakerbubble", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
