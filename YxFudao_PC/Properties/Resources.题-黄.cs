/*
 * Strongly typed accessors for four bitmap resources. Each getter looks its image up by name
 * through ResourceManager using resourceCulture, then casts the result to Bitmap.
 */
namespace YxFudao_PC.Properties {
    public partial class Resources {
        
        public static System.Drawing.Bitmap 题目解析 {
            get {
                // GetObject returns null for an unknown name, giving a null Bitmap; a resource
                // that is not a bitmap makes the cast throw.
                object obj = ResourceManager.GetObject("题目解析", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap 题目解析1 {
            get {
                object obj = ResourceManager.GetObject("题目解析1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap 黄色加号 {
            get {
                object obj = ResourceManager.GetObject("黄色加号", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap 黄色加号1 {
            get {
                object obj = ResourceManager.GetObject("黄色加号1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
