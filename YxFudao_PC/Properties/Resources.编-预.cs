namespace YxFudao_PC.Properties {
    using System;
    
    
    public partial class Resources {

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 编辑课程名 {
            get {
                object obj = ResourceManager.GetObject("编辑课程名", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 编辑课程名1 {
            get {
                object obj = ResourceManager.GetObject("编辑课程名1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 缩小 {
            get {
                object obj = ResourceManager.GetObject("缩小", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 缩小1 {
            get {
                object obj = ResourceManager.GetObject("缩小1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 缩略图 {
            get {
                object obj = ResourceManager.GetObject("缩略图", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 缩略图1 {
            get {
                object obj = ResourceManager.GetObject("缩略图1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 翻页上_主题二 {
            get {
                object obj = ResourceManager.GetObject("翻页上_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 翻页上_主题二1 {
            get {
                object obj = ResourceManager.GetObject("翻页上_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 翻页下_主题二 {
            get {
                object obj = ResourceManager.GetObject("翻页下_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 翻页下_主题二1 {
            get {
                object obj = ResourceManager.GetObject("翻页下_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 翻页又不可点 {
            get {
                object obj = ResourceManager.GetObject("翻页又不可点", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 翻页又不可点1 {
            get {
                object obj = ResourceManager.GetObject("翻页又不可点1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 翻页右 {
            get {
                object obj = ResourceManager.GetObject("翻页右", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 翻页右1 {
            get {
                object obj = ResourceManager.GetObject("翻页右1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 翻页左 {
            get {
                object obj = ResourceManager.GetObject("翻页左", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 翻页左1 {
            get {
                object obj = ResourceManager.GetObject("翻页左1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 翻页左不可点 {
            get {
                object obj = ResourceManager.GetObject("翻页左不可点", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 翻页左不可点1 {
            get {
                object obj = ResourceManager.GetObject("翻页左不可点1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师 {
            get {
                object obj = ResourceManager.GetObject("老师", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师1 {
            get {
                object obj = ResourceManager.GetObject("老师1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师太棒了 {
            get {
                object obj = ResourceManager.GetObject("老师太棒了", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师太棒了1 {
            get {
                object obj = ResourceManager.GetObject("老师太棒了1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师太棒啦ICON {
            get {
                object obj = ResourceManager.GetObject("老师太棒啦ICON", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师太棒啦ICON1 {
            get {
                object obj = ResourceManager.GetObject("老师太棒啦ICON1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师常规 {
            get {
                object obj = ResourceManager.GetObject("老师常规", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师常规1 {
            get {
                object obj = ResourceManager.GetObject("老师常规1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师比心ICON {
            get {
                object obj = ResourceManager.GetObject("老师比心ICON", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师比心ICON1 {
            get {
                object obj = ResourceManager.GetObject("老师比心ICON1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师谢谢 {
            get {
                object obj = ResourceManager.GetObject("老师谢谢", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师谢谢1 {
            get {
                object obj = ResourceManager.GetObject("老师谢谢1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师谢谢ICON {
            get {
                object obj = ResourceManager.GetObject("老师谢谢ICON", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师谢谢ICON1 {
            get {
                object obj = ResourceManager.GetObject("老师谢谢ICON1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师送心 {
            get {
                object obj = ResourceManager.GetObject("老师送心", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师送心1 {
            get {
                object obj = ResourceManager.GetObject("老师送心1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师送花 {
            get {
                object obj = ResourceManager.GetObject("老师送花", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师送花1 {
            get {
                object obj = ResourceManager.GetObject("老师送花1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师送花ICON {
            get {
                object obj = ResourceManager.GetObject("老师送花ICON", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师送花ICON1 {
            get {
                object obj = ResourceManager.GetObject("老师送花ICON1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师选中 {
            get {
                object obj = ResourceManager.GetObject("老师选中", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师选中1 {
            get {
                object obj = ResourceManager.GetObject("老师选中1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师锁定选中 {
            get {
                object obj = ResourceManager.GetObject("老师锁定选中", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 老师锁定选中1 {
            get {
                object obj = ResourceManager.GetObject("老师锁定选中1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 耳机_主题二 {
            get {
                object obj = ResourceManager.GetObject("耳机_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 耳机_主题二1 {
            get {
                object obj = ResourceManager.GetObject("耳机_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 耳机选中_主题二 {
            get {
                object obj = ResourceManager.GetObject("耳机选中_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 耳机选中_主题二1 {
            get {
                object obj = ResourceManager.GetObject("耳机选中_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 联系班主任 {
            get {
                object obj = ResourceManager.GetObject("联系班主任", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 联系班主任1 {
            get {
                object obj = ResourceManager.GetObject("联系班主任1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 英 {
            get {
                object obj = ResourceManager.GetObject("英", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 英1 {
            get {
                object obj = ResourceManager.GetObject("英1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 表情互动 {
            get {
                object obj = ResourceManager.GetObject("表情互动", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 表情互动1 {
            get {
                object obj = ResourceManager.GetObject("表情互动1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 规则 {
            get {
                object obj = ResourceManager.GetObject("规则", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 规则1 {
            get {
                object obj = ResourceManager.GetObject("规则1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 视频渐变图标 {
            get {
                object obj = ResourceManager.GetObject("视频渐变图标", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 视频渐变图标1 {
            get {
                object obj = ResourceManager.GetObject("视频渐变图标1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 警告图标 {
            get {
                object obj = ResourceManager.GetObject("警告图标", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 警告图标1 {
            get {
                object obj = ResourceManager.GetObject("警告图标1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 设置_主题二 {
            get {
                object obj = ResourceManager.GetObject("设置_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 设置_主题二1 {
            get {
                object obj = ResourceManager.GetObject("设置_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 设置悬浮_主题二 {
            get {
                object obj = ResourceManager.GetObject("设置悬浮_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 设置悬浮_主题二1 {
            get {
                object obj = ResourceManager.GetObject("设置悬浮_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 设置选中_主题二 {
            get {
                object obj = ResourceManager.GetObject("设置选中_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 设置选中_主题二1 {
            get {
                object obj = ResourceManager.GetObject("设置选中_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 评价选中 {
            get {
                object obj = ResourceManager.GetObject("评价选中", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 评价选中1 {
            get {
                object obj = ResourceManager.GetObject("评价选中1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 详情_主题二 {
            get {
                object obj = ResourceManager.GetObject("详情_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 详情_主题二1 {
            get {
                object obj = ResourceManager.GetObject("详情_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 详情选中_主题二 {
            get {
                object obj = ResourceManager.GetObject("详情选中_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 详情选中_主题二1 {
            get {
                object obj = ResourceManager.GetObject("详情选中_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 语 {
            get {
                object obj = ResourceManager.GetObject("语", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 语1 {
            get {
                object obj = ResourceManager.GetObject("语1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 说明 {
            get {
                object obj = ResourceManager.GetObject("说明", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 说明1 {
            get {
                object obj = ResourceManager.GetObject("说明1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂消息 {
            get {
                object obj = ResourceManager.GetObject("课堂消息", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂消息1 {
            get {
                object obj = ResourceManager.GetObject("课堂消息1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂消息来电 {
            get {
                object obj = ResourceManager.GetObject("课堂消息来电", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂消息来电1 {
            get {
                object obj = ResourceManager.GetObject("课堂消息来电1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频 {
            get {
                object obj = ResourceManager.GetObject("课堂视频", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频1 {
            get {
                object obj = ResourceManager.GetObject("课堂视频1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频不可见 {
            get {
                object obj = ResourceManager.GetObject("课堂视频不可见", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频不可见1 {
            get {
                object obj = ResourceManager.GetObject("课堂视频不可见1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频关闭按钮 {
            get {
                object obj = ResourceManager.GetObject("课堂视频关闭按钮", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频关闭按钮1 {
            get {
                object obj = ResourceManager.GetObject("课堂视频关闭按钮1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频切换镜头 {
            get {
                object obj = ResourceManager.GetObject("课堂视频切换镜头", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频切换镜头1 {
            get {
                object obj = ResourceManager.GetObject("课堂视频切换镜头1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频对方可见 {
            get {
                object obj = ResourceManager.GetObject("课堂视频对方可见", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频对方可见1 {
            get {
                object obj = ResourceManager.GetObject("课堂视频对方可见1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频指引 {
            get {
                object obj = ResourceManager.GetObject("课堂视频指引", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频指引1 {
            get {
                object obj = ResourceManager.GetObject("课堂视频指引1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频按钮学生端 {
            get {
                object obj = ResourceManager.GetObject("课堂视频按钮学生端", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频按钮学生端1 {
            get {
                object obj = ResourceManager.GetObject("课堂视频按钮学生端1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频按钮教师端 {
            get {
                object obj = ResourceManager.GetObject("课堂视频按钮教师端", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频按钮教师端1 {
            get {
                object obj = ResourceManager.GetObject("课堂视频按钮教师端1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频最大化按钮 {
            get {
                object obj = ResourceManager.GetObject("课堂视频最大化按钮", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频最大化按钮1 {
            get {
                object obj = ResourceManager.GetObject("课堂视频最大化按钮1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频窗体关闭 {
            get {
                object obj = ResourceManager.GetObject("课堂视频窗体关闭", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频窗体关闭1 {
            get {
                object obj = ResourceManager.GetObject("课堂视频窗体关闭1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频缩小按钮 {
            get {
                object obj = ResourceManager.GetObject("课堂视频缩小按钮", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频缩小按钮1 {
            get {
                object obj = ResourceManager.GetObject("课堂视频缩小按钮1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频连线 {
            get {
                object obj = ResourceManager.GetObject("课堂视频连线", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频连线1 {
            get {
                object obj = ResourceManager.GetObject("课堂视频连线1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频选中 {
            get {
                object obj = ResourceManager.GetObject("课堂视频选中", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂视频选中1 {
            get {
                object obj = ResourceManager.GetObject("课堂视频选中1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置_主题1 {
            get {
                object obj = ResourceManager.GetObject("课堂设置_主题1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置_主题2 {
            get {
                object obj = ResourceManager.GetObject("课堂设置_主题2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置引导 {
            get {
                object obj = ResourceManager.GetObject("课堂设置引导", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置箭头指向_主题1 {
            get {
                object obj = ResourceManager.GetObject("课堂设置箭头指向_主题1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置箭头指向_主题2 {
            get {
                object obj = ResourceManager.GetObject("课堂设置箭头指向_主题2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置视频 {
            get {
                object obj = ResourceManager.GetObject("课堂设置视频", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置选中_主题1 {
            get {
                object obj = ResourceManager.GetObject("课堂设置选中_主题1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置选中_主题2 {
            get {
                object obj = ResourceManager.GetObject("课堂设置选中_主题2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置静音_主题1 {
            get {
                object obj = ResourceManager.GetObject("课堂设置静音_主题1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置静音_主题2 {
            get {
                object obj = ResourceManager.GetObject("课堂设置静音_主题2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置静音效果关_主题1 {
            get {
                object obj = ResourceManager.GetObject("课堂设置静音效果关_主题1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置静音效果关_主题2 {
            get {
                object obj = ResourceManager.GetObject("课堂设置静音效果关_主题2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置静音效果开_主题1 {
            get {
                object obj = ResourceManager.GetObject("课堂设置静音效果开_主题1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置静音效果开_主题2 {
            get {
                object obj = ResourceManager.GetObject("课堂设置静音效果开_主题2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置静音选中_主题1 {
            get {
                object obj = ResourceManager.GetObject("课堂设置静音选中_主题1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂设置静音选中_主题2 {
            get {
                object obj = ResourceManager.GetObject("课堂设置静音选中_主题2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课堂详情_主题1 {
            get {
                object obj = ResourceManager.GetObject("课堂详情_主题1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课表_主题二 {
            get {
                object obj = ResourceManager.GetObject("课表_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课表_主题二1 {
            get {
                object obj = ResourceManager.GetObject("课表_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课表选中_主题二 {
            get {
                object obj = ResourceManager.GetObject("课表选中_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 课表选中_主题二1 {
            get {
                object obj = ResourceManager.GetObject("课表选中_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 豆沙绿 {
            get {
                object obj = ResourceManager.GetObject("豆沙绿", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 豆沙绿1 {
            get {
                object obj = ResourceManager.GetObject("豆沙绿1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 豆沙绿选中 {
            get {
                object obj = ResourceManager.GetObject("豆沙绿选中", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 豆沙绿选中1 {
            get {
                object obj = ResourceManager.GetObject("豆沙绿选中1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 账户_主题二 {
            get {
                object obj = ResourceManager.GetObject("账户_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 账户_主题二1 {
            get {
                object obj = ResourceManager.GetObject("账户_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 账户选中 {
            get {
                object obj = ResourceManager.GetObject("账户选中", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 账户选中_主题二 {
            get {
                object obj = ResourceManager.GetObject("账户选中_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 账户选中_主题二1 {
            get {
                object obj = ResourceManager.GetObject("账户选中_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 账户选中1 {
            get {
                object obj = ResourceManager.GetObject("账户选中1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 购买 {
            get {
                object obj = ResourceManager.GetObject("购买", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 购买1 {
            get {
                object obj = ResourceManager.GetObject("购买1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 起点 {
            get {
                object obj = ResourceManager.GetObject("起点", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 起点1 {
            get {
                object obj = ResourceManager.GetObject("起点1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找本地化的资源类型。
        /// </summary>
        public static global::System.Drawing.Icon 辅导PC {
            get {
                object obj = ResourceManager.GetObject("辅导PC", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 进度条背景 {
            get {
                object obj = ResourceManager.GetObject("进度条背景", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 进度条背景1 {
            get {
                object obj = ResourceManager.GetObject("进度条背景1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 退出_主题二 {
            get {
                object obj = ResourceManager.GetObject("退出_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 退出_主题二1 {
            get {
                object obj = ResourceManager.GetObject("退出_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 透明图片 {
            get {
                object obj = ResourceManager.GetObject("透明图片", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 透明图片1 {
            get {
                object obj = ResourceManager.GetObject("透明图片1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 预约提交 {
            get {
                object obj = ResourceManager.GetObject("预约提交", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 预约提交1 {
            get {
                object obj = ResourceManager.GetObject("预约提交1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 预约提醒 {
            get {
                object obj = ResourceManager.GetObject("预约提醒", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 <fill-xml>System.Byte[]</fill-xml> 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Bitmap 预约提醒1 {
            get {
                object obj = ResourceManager.GetObject("预约提醒1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
