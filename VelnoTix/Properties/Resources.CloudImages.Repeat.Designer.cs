namespace VelnoTix.Properties {
    internal partial class Resources {
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__24_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (24)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__25_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (25)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__26_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (26)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__27_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (27)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__28_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (28)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__29_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (29)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__3_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (3)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__30_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (30)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__31_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (31)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__32_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (32)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__33_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (33)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__34_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (34)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__35_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (35)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__36_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (36)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__37_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (37)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__4_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (4)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__5_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (5)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__6_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (6)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__7_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (7)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__8_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (8)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云1_accomplish__9_ {
            get {
                object obj = ResourceManager.GetObject("硕方云1-accomplish (9)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云2_accomplish {
            get {
                object obj = ResourceManager.GetObject("硕方云2-accomplish", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云Module__1_ {
            get {
                object obj = ResourceManager.GetObject("硕方云Module (1)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云Module__2_ {
            get {
                object obj = ResourceManager.GetObject("硕方云Module (2)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云phone__1_ {
            get {
                object obj = ResourceManager.GetObject("硕方云phone (1)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云phone__2_ {
            get {
                object obj = ResourceManager.GetObject("硕方云phone (2)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云phone__3_ {
            get {
                object obj = ResourceManager.GetObject("硕方云phone (3)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云phone__4_ {
            get {
                object obj = ResourceManager.GetObject("硕方云phone (4)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云phone__5_ {
            get {
                object obj = ResourceManager.GetObject("硕方云phone (5)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云phone__6_ {
            get {
                object obj = ResourceManager.GetObject("硕方云phone (6)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云phone__7_ {
            get {
                object obj = ResourceManager.GetObject("硕方云phone (7)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 硕方云phone__8_ {
            get {
                object obj = ResourceManager.GetObject("硕方云phone (8)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 线缆标签_分割线1 {
            get {
                object obj = ResourceManager.GetObject("线缆标签_分割线1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 线缆标签_分割线2 {
            get {
                object obj = ResourceManager.GetObject("线缆标签_分割线2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 线缆标签_分割线3 {
            get {
                object obj = ResourceManager.GetObject("线缆标签_分割线3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 线缆标签_布局1 {
            get {
                object obj = ResourceManager.GetObject("线缆标签_布局1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 线缆标签_布局2 {
            get {
                object obj = ResourceManager.GetObject("线缆标签_布局2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 线缆标签_布局3 {
            get {
                object obj = ResourceManager.GetObject("线缆标签_布局3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 线缆标签_布局4 {
            get {
                object obj = ResourceManager.GetObject("线缆标签_布局4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 缠绕覆膜1 {
            get {
                object obj = ResourceManager.GetObject("缠绕覆膜1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 缠绕覆膜2 {
            get {
                object obj = ResourceManager.GetObject("缠绕覆膜2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 自定义编辑2icon_01 {
            get {
                object obj = ResourceManager.GetObject("自定义编辑2icon-01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
