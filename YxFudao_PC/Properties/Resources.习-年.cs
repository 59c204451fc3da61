/*
 * Exposes image entries of the resource set as static, typed properties of the partial Resources
 * class. Every getter passes a key string identical to its own property name to
 * ResourceManager.GetObject together with resourceCulture, then casts the untyped result to
 * Bitmap, or to Icon for one entry. Nothing is stored between calls, so every read of a property
 * runs a new lookup, and the properties can be read in any order.
 */
namespace YxFudao_PC.Properties {
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap 习题2 {
            // Reading the property is the only trigger. The getter does nothing beyond the lookup
            // and the cast, so reading it repeatedly just repeats the same ResourceManager call.
            get {
                // resourceCulture is passed through as is. When it is null, ResourceManager
                // resolves against the thread's CurrentUICulture at the moment of this call, so
                // the same property can resolve to a different satellite entry after the UI
                // culture changes.
                object obj = ResourceManager.GetObject("习题2", resourceCulture);
                // This is a direct cast rather than "as". A missing key makes GetObject return
                // null, which passes through as a null Bitmap. An entry stored under this key with
                // another type throws InvalidCastException here.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The key string must match the entry name character for character. Nothing checks the
        /// string against the property name, so renaming one without the other shows up only as a
        /// null value at run time.
        /// </summary>
        public static global::System.Drawing.Bitmap 付费 {
            get {
                object obj = ResourceManager.GetObject("付费", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 付费1 is looked up on its own. The trailing 1 is part of the key, so this getter and the
        /// 付费 getter never return each other's entry.
        /// </summary>
        public static global::System.Drawing.Bitmap 付费1 {
            get {
                object obj = ResourceManager.GetObject("付费1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 例题 {
            get {
                object obj = ResourceManager.GetObject("例题", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 例题1 is matched as a whole key and cannot resolve to 例题11 or 例题2. GetObject does no
        /// prefix or partial matching.
        /// </summary>
        public static global::System.Drawing.Bitmap 例题1 {
            get {
                object obj = ResourceManager.GetObject("例题1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 例题11 {
            get {
                object obj = ResourceManager.GetObject("例题11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 例题2 {
            get {
                object obj = ResourceManager.GetObject("例题2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// A caller that assigns this to a control's Image gets null when the entry is absent. No
        /// placeholder is substituted here.
        /// </summary>
        public static global::System.Drawing.Bitmap 充值 {
            get {
                object obj = ResourceManager.GetObject("充值", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 充值1 {
            get {
                object obj = ResourceManager.GetObject("充值1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 关闭 {
            get {
                object obj = ResourceManager.GetObject("关闭", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 关闭1 {
            get {
                object obj = ResourceManager.GetObject("关闭1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 关闭按钮 {
            get {
                object obj = ResourceManager.GetObject("关闭按钮", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The underscore and the suffix belong to the key. 关闭按钮_2x, 关闭按钮_2x1, 关闭按钮_3x and 关闭按钮_3x1
        /// are four separate entries, each resolved and cast independently.
        /// </summary>
        public static global::System.Drawing.Bitmap 关闭按钮_2x {
            get {
                object obj = ResourceManager.GetObject("关闭按钮_2x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 关闭按钮_2x1 {
            get {
                object obj = ResourceManager.GetObject("关闭按钮_2x1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 关闭按钮_3x {
            get {
                object obj = ResourceManager.GetObject("关闭按钮_3x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 关闭按钮_3x1 {
            get {
                object obj = ResourceManager.GetObject("关闭按钮_3x1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 关闭按钮1 {
            get {
                object obj = ResourceManager.GetObject("关闭按钮1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// When no satellite resources for the current culture contain this key, ResourceManager
        /// falls back through parent cultures to the neutral resources. Without satellites, every
        /// culture therefore gets the neutral image.
        /// </summary>
        public static global::System.Drawing.Bitmap 关闭按钮悬停 {
            get {
                object obj = ResourceManager.GetObject("关闭按钮悬停", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 关闭按钮悬停1 {
            get {
                object obj = ResourceManager.GetObject("关闭按钮悬停1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 切换镜头 {
            get {
                object obj = ResourceManager.GetObject("切换镜头", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 切换镜头1 {
            get {
                object obj = ResourceManager.GetObject("切换镜头1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Each access goes back to ResourceManager. Code that draws this image often can keep the
        /// returned reference in a local variable rather than reading the property inside a paint
        /// loop.
        /// </summary>
        public static global::System.Drawing.Bitmap 剩余课时 {
            get {
                object obj = ResourceManager.GetObject("剩余课时", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 剩余课时1 {
            get {
                object obj = ResourceManager.GetObject("剩余课时1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 剩余豆豆 {
            get {
                object obj = ResourceManager.GetObject("剩余豆豆", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 剩余豆豆1 {
            get {
                object obj = ResourceManager.GetObject("剩余豆豆1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 勾选_主题二 {
            get {
                object obj = ResourceManager.GetObject("勾选_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 勾选_主题二1 {
            get {
                object obj = ResourceManager.GetObject("勾选_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Single-character keys follow the same rule as the longer ones: the exact string 化 must
        /// exist, or the property yields null.
        /// </summary>
        public static global::System.Drawing.Bitmap 化 {
            get {
                object obj = ResourceManager.GetObject("化", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 化1 {
            get {
                object obj = ResourceManager.GetObject("化1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 历 {
            get {
                object obj = ResourceManager.GetObject("历", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 历1 {
            get {
                object obj = ResourceManager.GetObject("历1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 历史课程未选 {
            get {
                object obj = ResourceManager.GetObject("历史课程未选", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 历史课程未选1 {
            get {
                object obj = ResourceManager.GetObject("历史课程未选1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// These neighbouring keys share a prefix but are separate lookups. A missing entry under
        /// this key does not fall back to any of its neighbours.
        /// </summary>
        public static global::System.Drawing.Bitmap 历史课程空白页 {
            get {
                object obj = ResourceManager.GetObject("历史课程空白页", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 历史课程空白页1 {
            get {
                object obj = ResourceManager.GetObject("历史课程空白页1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 历史课程选中 {
            get {
                object obj = ResourceManager.GetObject("历史课程选中", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 历史课程选中1 {
            get {
                object obj = ResourceManager.GetObject("历史课程选中1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Keys with the _主题二 ending are ordinary key text. 发送文件常规_主题二 and 发送文件常规_主题二1 resolve to
        /// different entries, and neither getter tries the other when its own entry is missing.
        /// </summary>
        public static global::System.Drawing.Bitmap 发送文件常规_主题二 {
            get {
                object obj = ResourceManager.GetObject("发送文件常规_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 发送文件常规_主题二1 {
            get {
                object obj = ResourceManager.GetObject("发送文件常规_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 发送文件选中_主题二 {
            get {
                object obj = ResourceManager.GetObject("发送文件选中_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 发送文件选中_主题二1 {
            get {
                object obj = ResourceManager.GetObject("发送文件选中_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 向上 {
            get {
                object obj = ResourceManager.GetObject("向上", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 向上1 {
            get {
                object obj = ResourceManager.GetObject("向上1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 向下 and 向下1 are two entries. Choosing between them is up to the caller, because each
        /// property returns only its own key's image.
        /// </summary>
        public static global::System.Drawing.Bitmap 向下 {
            get {
                object obj = ResourceManager.GetObject("向下", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 向下1 {
            get {
                object obj = ResourceManager.GetObject("向下1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 回放_主题二 {
            get {
                object obj = ResourceManager.GetObject("回放_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 回放_主题二1 {
            get {
                object obj = ResourceManager.GetObject("回放_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 回放选中_主题二 {
            get {
                object obj = ResourceManager.GetObject("回放选中_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 回放选中_主题二1 {
            get {
                object obj = ResourceManager.GetObject("回放选中_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 图片 {
            get {
                object obj = ResourceManager.GetObject("图片", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 图片_主题二 is unrelated to 图片 as far as lookup goes. This getter never tries 图片 when its own
        /// key is absent; it returns null instead.
        /// </summary>
        public static global::System.Drawing.Bitmap 图片_主题二 {
            get {
                object obj = ResourceManager.GetObject("图片_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 图片_主题二1 {
            get {
                object obj = ResourceManager.GetObject("图片_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 图片1 {
            get {
                object obj = ResourceManager.GetObject("图片1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 图片选择_主题二 {
            get {
                object obj = ResourceManager.GetObject("图片选择_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 图片选择_主题二1 {
            get {
                object obj = ResourceManager.GetObject("图片选择_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 在线咨询 {
            get {
                object obj = ResourceManager.GetObject("在线咨询", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 在线咨询1 {
            get {
                object obj = ResourceManager.GetObject("在线咨询1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 在线约课 {
            get {
                object obj = ResourceManager.GetObject("在线约课", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 在线约课1 {
            get {
                object obj = ResourceManager.GetObject("在线约课1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// A wrong-typed entry fails only at the moment this property is read, not when the class
        /// is first used, because each getter casts on demand.
        /// </summary>
        public static global::System.Drawing.Bitmap 在线约课选中 {
            get {
                object obj = ResourceManager.GetObject("在线约课选中", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 在线约课选中1 {
            get {
                object obj = ResourceManager.GetObject("在线约课选中1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 地 {
            get {
                object obj = ResourceManager.GetObject("地", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 地1 {
            get {
                object obj = ResourceManager.GetObject("地1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 声音 {
            get {
                object obj = ResourceManager.GetObject("声音", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reading this property does not affect 声音 or any other key. Every getter builds its
        /// result from its own GetObject call.
        /// </summary>
        public static global::System.Drawing.Bitmap 声音_主题二 {
            get {
                object obj = ResourceManager.GetObject("声音_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 声音_主题二1 {
            get {
                object obj = ResourceManager.GetObject("声音_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 声音1 {
            get {
                object obj = ResourceManager.GetObject("声音1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 声音关闭 {
            get {
                object obj = ResourceManager.GetObject("声音关闭", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 声音关闭_主题二 {
            get {
                object obj = ResourceManager.GetObject("声音关闭_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 声音关闭_主题二1 {
            get {
                object obj = ResourceManager.GetObject("声音关闭_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 声音关闭1 {
            get {
                object obj = ResourceManager.GetObject("声音关闭1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Three keys differ only in their last character: 声音关闭悬浮_主题二, 声音关闭悬浮_主题二1 and 声音关闭悬浮_主题二2.
        /// Each getter names exactly one of them.
        /// </summary>
        public static global::System.Drawing.Bitmap 声音关闭悬浮_主题二 {
            get {
                object obj = ResourceManager.GetObject("声音关闭悬浮_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 声音关闭悬浮_主题二1 {
            get {
                object obj = ResourceManager.GetObject("声音关闭悬浮_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 声音关闭悬浮_主题二2 {
            get {
                object obj = ResourceManager.GetObject("声音关闭悬浮_主题二2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 声音悬浮_主题二 {
            get {
                object obj = ResourceManager.GetObject("声音悬浮_主题二", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 声音悬浮_主题二1 {
            get {
                object obj = ResourceManager.GetObject("声音悬浮_主题二1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Unlike its neighbours, this property is typed Icon and its getter casts to Icon, so the
        /// entry under this key must be stored as an Icon. Where a Bitmap is needed, the caller has
        /// to convert it, for example with Icon.ToBitmap.
        /// </summary>
        public static global::System.Drawing.Icon 好分数辅导logo {
            get {
                object obj = ResourceManager.GetObject("好分数辅导logo", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// The key with the trailing 1 is a Bitmap entry, separate from the Icon entry above. Each
        /// is checked only by its own cast, so one can be replaced without affecting the other.
        /// </summary>
        public static global::System.Drawing.Bitmap 好分数辅导logo1 {
            get {
                object obj = ResourceManager.GetObject("好分数辅导logo1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 好分数辅导logo2 {
            get {
                object obj = ResourceManager.GetObject("好分数辅导logo2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 好分数辅导logo小 {
            get {
                object obj = ResourceManager.GetObject("好分数辅导logo小", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 好分数辅导logo小1 {
            get {
                object obj = ResourceManager.GetObject("好分数辅导logo小1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Keys that differ only by a trailing word or digit, as in this group, are separate
        /// entries. Picking the right variant depends entirely on which property the caller reads.
        /// </summary>
        public static global::System.Drawing.Bitmap 好分数辅导logo登录注册 {
            get {
                object obj = ResourceManager.GetObject("好分数辅导logo登录注册", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 好分数辅导logo登录注册1 {
            get {
                object obj = ResourceManager.GetObject("好分数辅导logo登录注册1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 好分数辅导logo首页 {
            get {
                object obj = ResourceManager.GetObject("好分数辅导logo首页", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 好分数辅导logo首页1 {
            get {
                object obj = ResourceManager.GetObject("好分数辅导logo首页1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生 {
            get {
                object obj = ResourceManager.GetObject("学生", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生1 {
            get {
                object obj = ResourceManager.GetObject("学生1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Digits inside a key are plain text to the lookup. 学生666 and 学生6661 are separate entries
        /// with no numeric relationship between them.
        /// </summary>
        public static global::System.Drawing.Bitmap 学生666 {
            get {
                object obj = ResourceManager.GetObject("学生666", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生6661 {
            get {
                object obj = ResourceManager.GetObject("学生6661", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Keys with Latin letters are compared case-sensitively unless IgnoreCase is set on
        /// ResourceManager. A lookup for 学生perfect is therefore not guaranteed to reach this entry;
        /// the property fixes the exact spelling.
        /// </summary>
        public static global::System.Drawing.Bitmap 学生Perfect {
            get {
                object obj = ResourceManager.GetObject("学生Perfect", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生Perfect1 {
            get {
                object obj = ResourceManager.GetObject("学生Perfect1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生VeryGood {
            get {
                object obj = ResourceManager.GetObject("学生VeryGood", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生VeryGood1 {
            get {
                object obj = ResourceManager.GetObject("学生VeryGood1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 学生完美ICON is still cast to Bitmap despite the ICON text in its name. The declared type
        /// decides the cast, and an entry stored as an Icon under this key would throw.
        /// </summary>
        public static global::System.Drawing.Bitmap 学生完美ICON {
            get {
                object obj = ResourceManager.GetObject("学生完美ICON", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生完美ICON1 {
            get {
                object obj = ResourceManager.GetObject("学生完美ICON1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生常规 {
            get {
                object obj = ResourceManager.GetObject("学生常规", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生常规1 {
            get {
                object obj = ResourceManager.GetObject("学生常规1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生棒棒哒 {
            get {
                object obj = ResourceManager.GetObject("学生棒棒哒", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生棒棒哒1 {
            get {
                object obj = ResourceManager.GetObject("学生棒棒哒1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生棒棒哒ICON {
            get {
                object obj = ResourceManager.GetObject("学生棒棒哒ICON", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生棒棒哒ICON1 {
            get {
                object obj = ResourceManager.GetObject("学生棒棒哒ICON1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生溜溜溜ICON {
            get {
                object obj = ResourceManager.GetObject("学生溜溜溜ICON", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生溜溜溜ICON1 {
            get {
                object obj = ResourceManager.GetObject("学生溜溜溜ICON1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生点赞ICON {
            get {
                object obj = ResourceManager.GetObject("学生点赞ICON", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生点赞ICON1 {
            get {
                object obj = ResourceManager.GetObject("学生点赞ICON1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生赞 {
            get {
                object obj = ResourceManager.GetObject("学生赞", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生赞1 {
            get {
                object obj = ResourceManager.GetObject("学生赞1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生选中 {
            get {
                object obj = ResourceManager.GetObject("学生选中", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生选中1 {
            get {
                object obj = ResourceManager.GetObject("学生选中1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The getter accepts only the exact key 学生锁定选中. An entry renamed in the resource set makes
        /// this property return null rather than fail to build.
        /// </summary>
        public static global::System.Drawing.Bitmap 学生锁定选中 {
            get {
                object obj = ResourceManager.GetObject("学生锁定选中", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生锁定选中1 {
            get {
                object obj = ResourceManager.GetObject("学生锁定选中1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生非常好ICON {
            get {
                object obj = ResourceManager.GetObject("学生非常好ICON", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学生非常好ICON1 {
            get {
                object obj = ResourceManager.GetObject("学生非常好ICON1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学费余额 {
            get {
                object obj = ResourceManager.GetObject("学费余额", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 学费余额1 {
            get {
                object obj = ResourceManager.GetObject("学费余额1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Because the result is cast straight to Bitmap, callers can use Bitmap members without a
        /// further cast, but they must check for null when the entry may be absent.
        /// </summary>
        public static global::System.Drawing.Bitmap 实心小圆点 {
            get {
                object obj = ResourceManager.GetObject("实心小圆点", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 实心小圆点1 {
            get {
                object obj = ResourceManager.GetObject("实心小圆点1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 家长 {
            get {
                object obj = ResourceManager.GetObject("家长", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 家长1 {
            get {
                object obj = ResourceManager.GetObject("家长1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The 家长 keys form a group by name only. Each entry is resolved on its own, and reading
        /// one does not load or check the others.
        /// </summary>
        public static global::System.Drawing.Bitmap 家长常规 {
            get {
                object obj = ResourceManager.GetObject("家长常规", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 家长常规1 {
            get {
                object obj = ResourceManager.GetObject("家长常规1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 家长选中 {
            get {
                object obj = ResourceManager.GetObject("家长选中", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 家长选中1 {
            get {
                object obj = ResourceManager.GetObject("家长选中1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 家长锁定选中 {
            get {
                object obj = ResourceManager.GetObject("家长锁定选中", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 家长锁定选中1 {
            get {
                object obj = ResourceManager.GetObject("家长锁定选中1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 展开 {
            get {
                object obj = ResourceManager.GetObject("展开", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 展开1 {
            get {
                object obj = ResourceManager.GetObject("展开1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 展开向下 and 展开 are different keys despite the shared start, for the same reason as every
        /// other prefix pair: GetObject looks up whole names only.
        /// </summary>
        public static global::System.Drawing.Bitmap 展开向下 {
            get {
                object obj = ResourceManager.GetObject("展开向下", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 展开向下1 {
            get {
                object obj = ResourceManager.GetObject("展开向下1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 已下载 {
            get {
                object obj = ResourceManager.GetObject("已下载", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 已下载1 {
            get {
                object obj = ResourceManager.GetObject("已下载1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// A change of the UI culture between two reads of this property can give two different
        /// images if satellite resources define this key. The getter does not pin the culture.
        /// </summary>
        public static global::System.Drawing.Bitmap 已提交 {
            get {
                object obj = ResourceManager.GetObject("已提交", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 已提交1 {
            get {
                object obj = ResourceManager.GetObject("已提交1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 帮助 {
            get {
                object obj = ResourceManager.GetObject("帮助", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 帮助1 {
            get {
                object obj = ResourceManager.GetObject("帮助1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 年级_1 is matched as a whole key and never resolves to 年级_10, 年级_101, 年级_11 or any other
        /// key that begins with the same text.
        /// </summary>
        public static global::System.Drawing.Bitmap 年级_1 {
            get {
                object obj = ResourceManager.GetObject("年级_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The declarations follow string order, which is why 年级_10 and 年级_101 come before 年级_2.
        /// This order has no effect on how any key is found.
        /// </summary>
        public static global::System.Drawing.Bitmap 年级_10 {
            get {
                object obj = ResourceManager.GetObject("年级_10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_101 {
            get {
                object obj = ResourceManager.GetObject("年级_101", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_11 {
            get {
                object obj = ResourceManager.GetObject("年级_11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_111 {
            get {
                object obj = ResourceManager.GetObject("年级_111", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_12 {
            get {
                object obj = ResourceManager.GetObject("年级_12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_121 {
            get {
                object obj = ResourceManager.GetObject("年级_121", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_13 {
            get {
                object obj = ResourceManager.GetObject("年级_13", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_131 {
            get {
                object obj = ResourceManager.GetObject("年级_131", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_14 {
            get {
                object obj = ResourceManager.GetObject("年级_14", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 年级_2 and 年级_21 are independent entries. A missing 年级_2 makes this property null without
        /// consulting 年级_21.
        /// </summary>
        public static global::System.Drawing.Bitmap 年级_2 {
            get {
                object obj = ResourceManager.GetObject("年级_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_21 {
            get {
                object obj = ResourceManager.GetObject("年级_21", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_3 {
            get {
                object obj = ResourceManager.GetObject("年级_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_31 {
            get {
                object obj = ResourceManager.GetObject("年级_31", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_4 {
            get {
                object obj = ResourceManager.GetObject("年级_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_41 {
            get {
                object obj = ResourceManager.GetObject("年级_41", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_5 {
            get {
                object obj = ResourceManager.GetObject("年级_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap 年级_51 {
            get {
                object obj = ResourceManager.GetObject("年级_51", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Each key is looked up the same way regardless of where its property sits among the
        /// declarations.
        /// </summary>
        public static global::System.Drawing.Bitmap 年级_6 {
            get {
                object obj = ResourceManager.GetObject("年级_6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap 年级_61 {
            // The last getter takes the same path as all the others: a key lookup with
            // resourceCulture, then a cast. The cast fails only on a type mismatch, since an
            // absent entry comes back as null.
            get {
                object obj = ResourceManager.GetObject("年级_61", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
