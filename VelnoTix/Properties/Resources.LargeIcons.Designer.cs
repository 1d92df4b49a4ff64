namespace VelnoTix.Properties {
    internal partial class Resources {
        
        internal static System.Drawing.Bitmap _32x32_拖拽左右_20 {
            get {
                object obj = ResourceManager.GetObject("_32x32_拖拽左右_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_排列文本 {
            get {
                object obj = ResourceManager.GetObject("_32x32_排列文本", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_撤销 {
            get {
                object obj = ResourceManager.GetObject("_32x32_撤销", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_收藏 {
            get {
                object obj = ResourceManager.GetObject("_32x32_收藏", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_数据库 {
            get {
                object obj = ResourceManager.GetObject("_32x32_数据库", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_文本排列 {
            get {
                object obj = ResourceManager.GetObject("_32x32_文本排列", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_新建 {
            get {
                object obj = ResourceManager.GetObject("_32x32_新建", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_日历 {
            get {
                object obj = ResourceManager.GetObject("_32x32_日历", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_最近的文件 {
            get {
                object obj = ResourceManager.GetObject("_32x32_最近的文件", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_标尺 {
            get {
                object obj = ResourceManager.GetObject("_32x32_标尺", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_画面捕捉 {
            get {
                object obj = ResourceManager.GetObject("_32x32_画面捕捉", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_纸张 {
            get {
                object obj = ResourceManager.GetObject("_32x32_纸张", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_虚线 {
            get {
                object obj = ResourceManager.GetObject("_32x32_虚线", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_行业模板 {
            get {
                object obj = ResourceManager.GetObject("_32x32_行业模板", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_行数 {
            get {
                object obj = ResourceManager.GetObject("_32x32_行数", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_设置 {
            get {
                object obj = ResourceManager.GetObject("_32x32_设置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_退出 {
            get {
                object obj = ResourceManager.GetObject("_32x32_退出", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _32x32_顺序 {
            get {
                object obj = ResourceManager.GetObject("_32x32_顺序", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_61 {
            get {
                object obj = ResourceManager.GetObject("_40x40-61", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_62 {
            get {
                object obj = ResourceManager.GetObject("_40x40-62", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_63 {
            get {
                object obj = ResourceManager.GetObject("_40x40-63", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_64 {
            get {
                object obj = ResourceManager.GetObject("_40x40-64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_65 {
            get {
                object obj = ResourceManager.GetObject("_40x40-65", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_66 {
            get {
                object obj = ResourceManager.GetObject("_40x40-66", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_云端 {
            get {
                object obj = ResourceManager.GetObject("_40x40_云端", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_删除 {
            get {
                object obj = ResourceManager.GetObject("_40x40_删除", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_垂直 {
            get {
                object obj = ResourceManager.GetObject("_40x40_垂直", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_垂直_文字排列 {
            get {
                object obj = ResourceManager.GetObject("_40x40_垂直-文字排列", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_打开文件 {
            get {
                object obj = ResourceManager.GetObject("_40x40_打开文件", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_文字对齐_47 {
            get {
                object obj = ResourceManager.GetObject("_40x40_文字对齐-47", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_文字对齐_48 {
            get {
                object obj = ResourceManager.GetObject("_40x40_文字对齐-48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_文字对齐_49 {
            get {
                object obj = ResourceManager.GetObject("_40x40_文字对齐-49", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_文字对齐_50 {
            get {
                object obj = ResourceManager.GetObject("_40x40_文字对齐-50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_文字排列 {
            get {
                object obj = ResourceManager.GetObject("_40x40_文字排列", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_文字方向_57 {
            get {
                object obj = ResourceManager.GetObject("_40x40_文字方向-57", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_文字方向_58 {
            get {
                object obj = ResourceManager.GetObject("_40x40_文字方向-58", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_文字方向_59 {
            get {
                object obj = ResourceManager.GetObject("_40x40_文字方向-59", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_文字方向_60 {
            get {
                object obj = ResourceManager.GetObject("_40x40_文字方向-60", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_新建 {
            get {
                object obj = ResourceManager.GetObject("_40x40_新建", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_行业模板 {
            get {
                object obj = ResourceManager.GetObject("_40x40_行业模板", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_路径类型_41 {
            get {
                object obj = ResourceManager.GetObject("_40x40_路径类型-41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_路径类型_42 {
            get {
                object obj = ResourceManager.GetObject("_40x40_路径类型-42", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_路径类型_43 {
            get {
                object obj = ResourceManager.GetObject("_40x40_路径类型-43", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_路径类型_44 {
            get {
                object obj = ResourceManager.GetObject("_40x40_路径类型-44", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_路径类型_45 {
            get {
                object obj = ResourceManager.GetObject("_40x40_路径类型-45", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40x40_路径类型_46 {
            get {
                object obj = ResourceManager.GetObject("_40x40_路径类型-46", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5001 {
            get {
                object obj = ResourceManager.GetObject("_5001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5002 {
            get {
                object obj = ResourceManager.GetObject("_5002", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5003 {
            get {
                object obj = ResourceManager.GetObject("_5003", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5004 {
            get {
                object obj = ResourceManager.GetObject("_5004", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5005 {
            get {
                object obj = ResourceManager.GetObject("_5005", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5006 {
            get {
                object obj = ResourceManager.GetObject("_5006", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5007 {
            get {
                object obj = ResourceManager.GetObject("_5007", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5008 {
            get {
                object obj = ResourceManager.GetObject("_5008", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5009 {
            get {
                object obj = ResourceManager.GetObject("_5009", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5011 {
            get {
                object obj = ResourceManager.GetObject("_5011", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5012 {
            get {
                object obj = ResourceManager.GetObject("_5012", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5013 {
            get {
                object obj = ResourceManager.GetObject("_5013", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5014 {
            get {
                object obj = ResourceManager.GetObject("_5014", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5015 {
            get {
                object obj = ResourceManager.GetObject("_5015", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _60x120_11_22_33 {
            get {
                object obj = ResourceManager.GetObject("_60x120_11-22-33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _60x120_123_123 {
            get {
                object obj = ResourceManager.GetObject("_60x120_123-123", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x76_打印按钮 {
            get {
                object obj = ResourceManager.GetObject("_62x76_打印按钮", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x76打印按钮新 {
            get {
                object obj = ResourceManager.GetObject("_62x76打印按钮新", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x90_打印按钮 {
            get {
                object obj = ResourceManager.GetObject("_62x90_打印按钮", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x94_back_2_03 {
            get {
                object obj = ResourceManager.GetObject("_62x94_back-2_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x94_color {
            get {
                object obj = ResourceManager.GetObject("_62x94_color", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x94_fill {
            get {
                object obj = ResourceManager.GetObject("_62x94_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x94_font {
            get {
                object obj = ResourceManager.GetObject("_62x94_font", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x94_layout {
            get {
                object obj = ResourceManager.GetObject("_62x94_layout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x94_paper {
            get {
                object obj = ResourceManager.GetObject("_62x94_paper", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x94_print_en {
            get {
                object obj = ResourceManager.GetObject("_62x94_print_en", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x94_table {
            get {
                object obj = ResourceManager.GetObject("_62x94_table", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x94_剪切框_20 {
            get {
                object obj = ResourceManager.GetObject("_62x94_剪切框-20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x94_打印 {
            get {
                object obj = ResourceManager.GetObject("_62x94_打印", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x94_打印_打印__透明 {
            get {
                object obj = ResourceManager.GetObject("_62x94_打印_打印--透明", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x94_打印_打印__透明_切 {
            get {
                object obj = ResourceManager.GetObject("_62x94_打印_打印--透明 切", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _62x94_材料 {
            get {
                object obj = ResourceManager.GetObject("_62x94_材料", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _AddDIY {
            get {
                object obj = ResourceManager.GetObject("_AddDIY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _lock1 {
            get {
                object obj = ResourceManager.GetObject("_lock1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _unlock {
            get {
                object obj = ResourceManager.GetObject("_unlock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_1_1 {
            get {
                object obj = ResourceManager.GetObject("A4_1_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_1_2 {
            get {
                object obj = ResourceManager.GetObject("A4_1_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2 {
            get {
                object obj = ResourceManager.GetObject("A4_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_1 {
            get {
                object obj = ResourceManager.GetObject("A4_2_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_10 {
            get {
                object obj = ResourceManager.GetObject("A4_2_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_11 {
            get {
                object obj = ResourceManager.GetObject("A4_2_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_12 {
            get {
                object obj = ResourceManager.GetObject("A4_2_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_13 {
            get {
                object obj = ResourceManager.GetObject("A4_2_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_14 {
            get {
                object obj = ResourceManager.GetObject("A4_2_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_15 {
            get {
                object obj = ResourceManager.GetObject("A4_2_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_16 {
            get {
                object obj = ResourceManager.GetObject("A4_2_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_17 {
            get {
                object obj = ResourceManager.GetObject("A4_2_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_18 {
            get {
                object obj = ResourceManager.GetObject("A4_2_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_2 {
            get {
                object obj = ResourceManager.GetObject("A4_2_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_3 {
            get {
                object obj = ResourceManager.GetObject("A4_2_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_4 {
            get {
                object obj = ResourceManager.GetObject("A4_2_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_5 {
            get {
                object obj = ResourceManager.GetObject("A4_2_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_6 {
            get {
                object obj = ResourceManager.GetObject("A4_2_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_7 {
            get {
                object obj = ResourceManager.GetObject("A4_2_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_8 {
            get {
                object obj = ResourceManager.GetObject("A4_2_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_2_9 {
            get {
                object obj = ResourceManager.GetObject("A4_2_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_3 {
            get {
                object obj = ResourceManager.GetObject("A4_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_3_1 {
            get {
                object obj = ResourceManager.GetObject("A4_3_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_4 {
            get {
                object obj = ResourceManager.GetObject("A4_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_4_1 {
            get {
                object obj = ResourceManager.GetObject("A4_4_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_4_2 {
            get {
                object obj = ResourceManager.GetObject("A4_4_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_5 {
            get {
                object obj = ResourceManager.GetObject("A4_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_5_1 {
            get {
                object obj = ResourceManager.GetObject("A4_5_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_5_2 {
            get {
                object obj = ResourceManager.GetObject("A4_5_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_5_3 {
            get {
                object obj = ResourceManager.GetObject("A4_5_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_5_4 {
            get {
                object obj = ResourceManager.GetObject("A4_5_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_6_1 {
            get {
                object obj = ResourceManager.GetObject("A4_6_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_6_2 {
            get {
                object obj = ResourceManager.GetObject("A4_6_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_6_3 {
            get {
                object obj = ResourceManager.GetObject("A4_6_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_6_4 {
            get {
                object obj = ResourceManager.GetObject("A4_6_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_7_1 {
            get {
                object obj = ResourceManager.GetObject("A4_7_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_7_2 {
            get {
                object obj = ResourceManager.GetObject("A4_7_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_7_3 {
            get {
                object obj = ResourceManager.GetObject("A4_7_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_7_4 {
            get {
                object obj = ResourceManager.GetObject("A4_7_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap A4_7_5 {
            get {
                object obj = ResourceManager.GetObject("A4_7_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap appdownload {
            get {
                object obj = ResourceManager.GetObject("appdownload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_back {
            get {
                object obj = ResourceManager.GetObject("arrow-back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_up {
            get {
                object obj = ResourceManager.GetObject("arrow-up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap back {
            get {
                object obj = ResourceManager.GetObject("back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap banaer {
            get {
                object obj = ResourceManager.GetObject("banaer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap banaer1 {
            get {
                object obj = ResourceManager.GetObject("banaer1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_01_1 {
            get {
                object obj = ResourceManager.GetObject("bp_01_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_01_105 {
            get {
                object obj = ResourceManager.GetObject("bp_01_105", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_01_2 {
            get {
                object obj = ResourceManager.GetObject("bp_01_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_01_3 {
            get {
                object obj = ResourceManager.GetObject("bp_01_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_01_4 {
            get {
                object obj = ResourceManager.GetObject("bp_01_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_02_1 {
            get {
                object obj = ResourceManager.GetObject("bp_02_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_02_10 {
            get {
                object obj = ResourceManager.GetObject("bp_02_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_02_2 {
            get {
                object obj = ResourceManager.GetObject("bp_02_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_02_3 {
            get {
                object obj = ResourceManager.GetObject("bp_02_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_02_4 {
            get {
                object obj = ResourceManager.GetObject("bp_02_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_02_5 {
            get {
                object obj = ResourceManager.GetObject("bp_02_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_02_6 {
            get {
                object obj = ResourceManager.GetObject("bp_02_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_02_7 {
            get {
                object obj = ResourceManager.GetObject("bp_02_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_02_8 {
            get {
                object obj = ResourceManager.GetObject("bp_02_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_02_9 {
            get {
                object obj = ResourceManager.GetObject("bp_02_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_03_1 {
            get {
                object obj = ResourceManager.GetObject("bp_03_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_03_2 {
            get {
                object obj = ResourceManager.GetObject("bp_03_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_03_3 {
            get {
                object obj = ResourceManager.GetObject("bp_03_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_03_4 {
            get {
                object obj = ResourceManager.GetObject("bp_03_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_03_5 {
            get {
                object obj = ResourceManager.GetObject("bp_03_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_04_1 {
            get {
                object obj = ResourceManager.GetObject("bp_04_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_04_2 {
            get {
                object obj = ResourceManager.GetObject("bp_04_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_04_3 {
            get {
                object obj = ResourceManager.GetObject("bp_04_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_04_4 {
            get {
                object obj = ResourceManager.GetObject("bp_04_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bp_04_5 {
            get {
                object obj = ResourceManager.GetObject("bp_04_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
