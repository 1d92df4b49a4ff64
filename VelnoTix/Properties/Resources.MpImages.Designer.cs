namespace VelnoTix.Properties {
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class Resources {

        internal static System.Drawing.Bitmap lp_3_5 {
            get {
                object obj = ResourceManager.GetObject("lp_3_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lp_3_6 {
            get {
                object obj = ResourceManager.GetObject("lp_3_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lp_3_7 {
            get {
                object obj = ResourceManager.GetObject("lp_3_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lp_3_8 {
            get {
                object obj = ResourceManager.GetObject("lp_3_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lp_3_9 {
            get {
                object obj = ResourceManager.GetObject("lp_3_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_1 {
            get {
                object obj = ResourceManager.GetObject("MP_1_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_10 {
            get {
                object obj = ResourceManager.GetObject("MP_1_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_11 {
            get {
                object obj = ResourceManager.GetObject("MP_1_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_12 {
            get {
                object obj = ResourceManager.GetObject("MP_1_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_13 {
            get {
                object obj = ResourceManager.GetObject("MP_1_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_14 {
            get {
                object obj = ResourceManager.GetObject("MP_1_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_16 {
            get {
                object obj = ResourceManager.GetObject("MP_1_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_17 {
            get {
                object obj = ResourceManager.GetObject("MP_1_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_18 {
            get {
                object obj = ResourceManager.GetObject("MP_1_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_19 {
            get {
                object obj = ResourceManager.GetObject("MP_1_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_2 {
            get {
                object obj = ResourceManager.GetObject("MP_1_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_20 {
            get {
                object obj = ResourceManager.GetObject("MP_1_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_21 {
            get {
                object obj = ResourceManager.GetObject("MP_1_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_22 {
            get {
                object obj = ResourceManager.GetObject("MP_1_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_23 {
            get {
                object obj = ResourceManager.GetObject("MP_1_23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_24 {
            get {
                object obj = ResourceManager.GetObject("MP_1_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_3 {
            get {
                object obj = ResourceManager.GetObject("MP_1_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_4 {
            get {
                object obj = ResourceManager.GetObject("MP_1_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_5 {
            get {
                object obj = ResourceManager.GetObject("MP_1_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_6 {
            get {
                object obj = ResourceManager.GetObject("MP_1_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MP_1_8 {
            get {
                object obj = ResourceManager.GetObject("MP_1_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_1_9 {
            get {
                object obj = ResourceManager.GetObject("MP_1_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_2_1 {
            get {
                object obj = ResourceManager.GetObject("MP_2_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_2_2 {
            get {
                object obj = ResourceManager.GetObject("MP_2_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_2_3 {
            get {
                object obj = ResourceManager.GetObject("MP_2_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_2_4 {
            get {
                object obj = ResourceManager.GetObject("MP_2_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MP_3_1 {
            get {
                object obj = ResourceManager.GetObject("MP_3_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_3_2 {
            get {
                object obj = ResourceManager.GetObject("MP_3_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_3_3 {
            get {
                object obj = ResourceManager.GetObject("MP_3_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_3_4 {
            get {
                object obj = ResourceManager.GetObject("MP_3_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MP_4_1 {
            get {
                object obj = ResourceManager.GetObject("MP_4_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_10 {
            get {
                object obj = ResourceManager.GetObject("MP_4_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_11 {
            get {
                object obj = ResourceManager.GetObject("MP_4_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_12 {
            get {
                object obj = ResourceManager.GetObject("MP_4_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_13 {
            get {
                object obj = ResourceManager.GetObject("MP_4_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_14 {
            get {
                object obj = ResourceManager.GetObject("MP_4_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_15 {
            get {
                object obj = ResourceManager.GetObject("MP_4_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_16 {
            get {
                object obj = ResourceManager.GetObject("MP_4_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_17 {
            get {
                object obj = ResourceManager.GetObject("MP_4_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_18 {
            get {
                object obj = ResourceManager.GetObject("MP_4_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_19 {
            get {
                object obj = ResourceManager.GetObject("MP_4_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_2 {
            get {
                object obj = ResourceManager.GetObject("MP_4_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_20 {
            get {
                object obj = ResourceManager.GetObject("MP_4_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_21 {
            get {
                object obj = ResourceManager.GetObject("MP_4_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_22 {
            get {
                object obj = ResourceManager.GetObject("MP_4_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_23 {
            get {
                object obj = ResourceManager.GetObject("MP_4_23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_24 {
            get {
                object obj = ResourceManager.GetObject("MP_4_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_25 {
            get {
                object obj = ResourceManager.GetObject("MP_4_25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_26 {
            get {
                object obj = ResourceManager.GetObject("MP_4_26", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_27 {
            get {
                object obj = ResourceManager.GetObject("MP_4_27", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_28 {
            get {
                object obj = ResourceManager.GetObject("MP_4_28", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_29 {
            get {
                object obj = ResourceManager.GetObject("MP_4_29", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_3 {
            get {
                object obj = ResourceManager.GetObject("MP_4_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_30 {
            get {
                object obj = ResourceManager.GetObject("MP_4_30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_31 {
            get {
                object obj = ResourceManager.GetObject("MP_4_31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_32 {
            get {
                object obj = ResourceManager.GetObject("MP_4_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_33 {
            get {
                object obj = ResourceManager.GetObject("MP_4_33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MP_4_35 {
            get {
                object obj = ResourceManager.GetObject("MP_4_35", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_36 {
            get {
                object obj = ResourceManager.GetObject("MP_4_36", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_37 {
            get {
                object obj = ResourceManager.GetObject("MP_4_37", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_38 {
            get {
                object obj = ResourceManager.GetObject("MP_4_38", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_39 {
            get {
                object obj = ResourceManager.GetObject("MP_4_39", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_4 {
            get {
                object obj = ResourceManager.GetObject("MP_4_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_40 {
            get {
                object obj = ResourceManager.GetObject("MP_4_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_41 {
            get {
                object obj = ResourceManager.GetObject("MP_4_41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_42 {
            get {
                object obj = ResourceManager.GetObject("MP_4_42", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_43 {
            get {
                object obj = ResourceManager.GetObject("MP_4_43", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_44 {
            get {
                object obj = ResourceManager.GetObject("MP_4_44", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_45 {
            get {
                object obj = ResourceManager.GetObject("MP_4_45", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_46 {
            get {
                object obj = ResourceManager.GetObject("MP_4_46", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_47 {
            get {
                object obj = ResourceManager.GetObject("MP_4_47", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_48 {
            get {
                object obj = ResourceManager.GetObject("MP_4_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_49 {
            get {
                object obj = ResourceManager.GetObject("MP_4_49", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_5 {
            get {
                object obj = ResourceManager.GetObject("MP_4_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_50 {
            get {
                object obj = ResourceManager.GetObject("MP_4_50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_51 {
            get {
                object obj = ResourceManager.GetObject("MP_4_51", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_52 {
            get {
                object obj = ResourceManager.GetObject("MP_4_52", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_53 {
            get {
                object obj = ResourceManager.GetObject("MP_4_53", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_54 {
            get {
                object obj = ResourceManager.GetObject("MP_4_54", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_55 {
            get {
                object obj = ResourceManager.GetObject("MP_4_55", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_56 {
            get {
                object obj = ResourceManager.GetObject("MP_4_56", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_57 {
            get {
                object obj = ResourceManager.GetObject("MP_4_57", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_58 {
            get {
                object obj = ResourceManager.GetObject("MP_4_58", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_59 {
            get {
                object obj = ResourceManager.GetObject("MP_4_59", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_6 {
            get {
                object obj = ResourceManager.GetObject("MP_4_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_60 {
            get {
                object obj = ResourceManager.GetObject("MP_4_60", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_61 {
            get {
                object obj = ResourceManager.GetObject("MP_4_61", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_7 {
            get {
                object obj = ResourceManager.GetObject("MP_4_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_8 {
            get {
                object obj = ResourceManager.GetObject("MP_4_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_4_9 {
            get {
                object obj = ResourceManager.GetObject("MP_4_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MP_5_1 {
            get {
                object obj = ResourceManager.GetObject("MP_5_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_5_2 {
            get {
                object obj = ResourceManager.GetObject("MP_5_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_5_3 {
            get {
                object obj = ResourceManager.GetObject("MP_5_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_5_4 {
            get {
                object obj = ResourceManager.GetObject("MP_5_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_5_5 {
            get {
                object obj = ResourceManager.GetObject("MP_5_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MP_6_1 {
            get {
                object obj = ResourceManager.GetObject("MP_6_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_10 {
            get {
                object obj = ResourceManager.GetObject("MP_6_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_11 {
            get {
                object obj = ResourceManager.GetObject("MP_6_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_12 {
            get {
                object obj = ResourceManager.GetObject("MP_6_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_13 {
            get {
                object obj = ResourceManager.GetObject("MP_6_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_14 {
            get {
                object obj = ResourceManager.GetObject("MP_6_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_15 {
            get {
                object obj = ResourceManager.GetObject("MP_6_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_16 {
            get {
                object obj = ResourceManager.GetObject("MP_6_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_17 {
            get {
                object obj = ResourceManager.GetObject("MP_6_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_18 {
            get {
                object obj = ResourceManager.GetObject("MP_6_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_19 {
            get {
                object obj = ResourceManager.GetObject("MP_6_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_2 {
            get {
                object obj = ResourceManager.GetObject("MP_6_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_20 {
            get {
                object obj = ResourceManager.GetObject("MP_6_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_3 {
            get {
                object obj = ResourceManager.GetObject("MP_6_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_4 {
            get {
                object obj = ResourceManager.GetObject("MP_6_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_5 {
            get {
                object obj = ResourceManager.GetObject("MP_6_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_6_6 {
            get {
                object obj = ResourceManager.GetObject("MP_6_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MP_6_7 {
            get {
                object obj = ResourceManager.GetObject("MP_6_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MP_6_9 {
            get {
                object obj = ResourceManager.GetObject("MP_6_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_1 {
            get {
                object obj = ResourceManager.GetObject("MP_7_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_10 {
            get {
                object obj = ResourceManager.GetObject("MP_7_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_11 {
            get {
                object obj = ResourceManager.GetObject("MP_7_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_12 {
            get {
                object obj = ResourceManager.GetObject("MP_7_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_13 {
            get {
                object obj = ResourceManager.GetObject("MP_7_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_14 {
            get {
                object obj = ResourceManager.GetObject("MP_7_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_15 {
            get {
                object obj = ResourceManager.GetObject("MP_7_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_16 {
            get {
                object obj = ResourceManager.GetObject("MP_7_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_17 {
            get {
                object obj = ResourceManager.GetObject("MP_7_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_18 {
            get {
                object obj = ResourceManager.GetObject("MP_7_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_19 {
            get {
                object obj = ResourceManager.GetObject("MP_7_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_2 {
            get {
                object obj = ResourceManager.GetObject("MP_7_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_20 {
            get {
                object obj = ResourceManager.GetObject("MP_7_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_21 {
            get {
                object obj = ResourceManager.GetObject("MP_7_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_22 {
            get {
                object obj = ResourceManager.GetObject("MP_7_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_23 {
            get {
                object obj = ResourceManager.GetObject("MP_7_23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_24 {
            get {
                object obj = ResourceManager.GetObject("MP_7_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_25 {
            get {
                object obj = ResourceManager.GetObject("MP_7_25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_26 {
            get {
                object obj = ResourceManager.GetObject("MP_7_26", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_27 {
            get {
                object obj = ResourceManager.GetObject("MP_7_27", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_28 {
            get {
                object obj = ResourceManager.GetObject("MP_7_28", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_29 {
            get {
                object obj = ResourceManager.GetObject("MP_7_29", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_3 {
            get {
                object obj = ResourceManager.GetObject("MP_7_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_4 {
            get {
                object obj = ResourceManager.GetObject("MP_7_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_5 {
            get {
                object obj = ResourceManager.GetObject("MP_7_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_6 {
            get {
                object obj = ResourceManager.GetObject("MP_7_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_7 {
            get {
                object obj = ResourceManager.GetObject("MP_7_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_8 {
            get {
                object obj = ResourceManager.GetObject("MP_7_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MP_7_9 {
            get {
                object obj = ResourceManager.GetObject("MP_7_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mp50_nw_001 {
            get {
                object obj = ResourceManager.GetObject("mp50_nw_001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mp50_nw_002 {
            get {
                object obj = ResourceManager.GetObject("mp50_nw_002", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mp50_nw_003 {
            get {
                object obj = ResourceManager.GetObject("mp50_nw_003", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mp50_nw_004 {
            get {
                object obj = ResourceManager.GetObject("mp50_nw_004", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mp50_nw_005 {
            get {
                object obj = ResourceManager.GetObject("mp50_nw_005", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mp50_nw_006 {
            get {
                object obj = ResourceManager.GetObject("mp50_nw_006", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
