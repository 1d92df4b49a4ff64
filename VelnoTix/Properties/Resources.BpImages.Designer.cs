namespace VelnoTix.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class Resources {

        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_05_1 {
            get {
                object obj = ResourceManager.GetObject("bp_05_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_05_2 {
            get {
                object obj = ResourceManager.GetObject("bp_05_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_05_3 {
            get {
                object obj = ResourceManager.GetObject("bp_05_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_05_4 {
            get {
                object obj = ResourceManager.GetObject("bp_05_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_05_5 {
            get {
                object obj = ResourceManager.GetObject("bp_05_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_05_6 {
            get {
                object obj = ResourceManager.GetObject("bp_05_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_05_7 {
            get {
                object obj = ResourceManager.GetObject("bp_05_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_06_1 {
            get {
                object obj = ResourceManager.GetObject("bp_06_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_06_2 {
            get {
                object obj = ResourceManager.GetObject("bp_06_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_06_3 {
            get {
                object obj = ResourceManager.GetObject("bp_06_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_06_4 {
            get {
                object obj = ResourceManager.GetObject("bp_06_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_06_5 {
            get {
                object obj = ResourceManager.GetObject("bp_06_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_06_6 {
            get {
                object obj = ResourceManager.GetObject("bp_06_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_06_7 {
            get {
                object obj = ResourceManager.GetObject("bp_06_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_07_1 {
            get {
                object obj = ResourceManager.GetObject("bp_07_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_07_10 {
            get {
                object obj = ResourceManager.GetObject("bp_07_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_07_11 {
            get {
                object obj = ResourceManager.GetObject("bp_07_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_07_12 {
            get {
                object obj = ResourceManager.GetObject("bp_07_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_07_2 {
            get {
                object obj = ResourceManager.GetObject("bp_07_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_07_3 {
            get {
                object obj = ResourceManager.GetObject("bp_07_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_07_4 {
            get {
                object obj = ResourceManager.GetObject("bp_07_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_07_5 {
            get {
                object obj = ResourceManager.GetObject("bp_07_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_07_6 {
            get {
                object obj = ResourceManager.GetObject("bp_07_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_07_7 {
            get {
                object obj = ResourceManager.GetObject("bp_07_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_07_8 {
            get {
                object obj = ResourceManager.GetObject("bp_07_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_07_9 {
            get {
                object obj = ResourceManager.GetObject("bp_07_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_1 {
            get {
                object obj = ResourceManager.GetObject("bp_08_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_10 {
            get {
                object obj = ResourceManager.GetObject("bp_08_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_11 {
            get {
                object obj = ResourceManager.GetObject("bp_08_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_12 {
            get {
                object obj = ResourceManager.GetObject("bp_08_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_13 {
            get {
                object obj = ResourceManager.GetObject("bp_08_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_14 {
            get {
                object obj = ResourceManager.GetObject("bp_08_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_15 {
            get {
                object obj = ResourceManager.GetObject("bp_08_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_16 {
            get {
                object obj = ResourceManager.GetObject("bp_08_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_17 {
            get {
                object obj = ResourceManager.GetObject("bp_08_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_18 {
            get {
                object obj = ResourceManager.GetObject("bp_08_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_19 {
            get {
                object obj = ResourceManager.GetObject("bp_08_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_2 {
            get {
                object obj = ResourceManager.GetObject("bp_08_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_3 {
            get {
                object obj = ResourceManager.GetObject("bp_08_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_4 {
            get {
                object obj = ResourceManager.GetObject("bp_08_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_5 {
            get {
                object obj = ResourceManager.GetObject("bp_08_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_6 {
            get {
                object obj = ResourceManager.GetObject("bp_08_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_7 {
            get {
                object obj = ResourceManager.GetObject("bp_08_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_8 {
            get {
                object obj = ResourceManager.GetObject("bp_08_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_08_9 {
            get {
                object obj = ResourceManager.GetObject("bp_08_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_09_1 {
            get {
                object obj = ResourceManager.GetObject("bp_09_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_09_2 {
            get {
                object obj = ResourceManager.GetObject("bp_09_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_09_3 {
            get {
                object obj = ResourceManager.GetObject("bp_09_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_10_1 {
            get {
                object obj = ResourceManager.GetObject("bp_10_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_10_10 {
            get {
                object obj = ResourceManager.GetObject("bp_10_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_10_11 {
            get {
                object obj = ResourceManager.GetObject("bp_10_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_10_12 {
            get {
                object obj = ResourceManager.GetObject("bp_10_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_10_2 {
            get {
                object obj = ResourceManager.GetObject("bp_10_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_10_3 {
            get {
                object obj = ResourceManager.GetObject("bp_10_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_10_4 {
            get {
                object obj = ResourceManager.GetObject("bp_10_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_10_5 {
            get {
                object obj = ResourceManager.GetObject("bp_10_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_10_6 {
            get {
                object obj = ResourceManager.GetObject("bp_10_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_10_7 {
            get {
                object obj = ResourceManager.GetObject("bp_10_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_10_8 {
            get {
                object obj = ResourceManager.GetObject("bp_10_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_10_9 {
            get {
                object obj = ResourceManager.GetObject("bp_10_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_1_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_1_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_10 {
            get {
                object obj = ResourceManager.GetObject("bp_11_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_10_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_10_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_101 {
            get {
                object obj = ResourceManager.GetObject("bp_11_101", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_11 {
            get {
                object obj = ResourceManager.GetObject("bp_11_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_111 {
            get {
                object obj = ResourceManager.GetObject("bp_11_111", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_12 {
            get {
                object obj = ResourceManager.GetObject("bp_11_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_12_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_12_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_121 {
            get {
                object obj = ResourceManager.GetObject("bp_11_121", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_13 {
            get {
                object obj = ResourceManager.GetObject("bp_11_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_13_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_13_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_131 {
            get {
                object obj = ResourceManager.GetObject("bp_11_131", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_14 {
            get {
                object obj = ResourceManager.GetObject("bp_11_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_14_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_14_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_141 {
            get {
                object obj = ResourceManager.GetObject("bp_11_141", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_15 {
            get {
                object obj = ResourceManager.GetObject("bp_11_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_15_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_15_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_151 {
            get {
                object obj = ResourceManager.GetObject("bp_11_151", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_16 {
            get {
                object obj = ResourceManager.GetObject("bp_11_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_16_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_16_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_161 {
            get {
                object obj = ResourceManager.GetObject("bp_11_161", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_17 {
            get {
                object obj = ResourceManager.GetObject("bp_11_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_2 {
            get {
                object obj = ResourceManager.GetObject("bp_11_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_2_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_2_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_20 {
            get {
                object obj = ResourceManager.GetObject("bp_11_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_201 {
            get {
                object obj = ResourceManager.GetObject("bp_11_201", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_21 {
            get {
                object obj = ResourceManager.GetObject("bp_11_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_211 {
            get {
                object obj = ResourceManager.GetObject("bp_11_211", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_22 {
            get {
                object obj = ResourceManager.GetObject("bp_11_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_3 {
            get {
                object obj = ResourceManager.GetObject("bp_11_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_3_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_3_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_31 {
            get {
                object obj = ResourceManager.GetObject("bp_11_31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_4 {
            get {
                object obj = ResourceManager.GetObject("bp_11_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_4_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_4_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_41 {
            get {
                object obj = ResourceManager.GetObject("bp_11_41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_5 {
            get {
                object obj = ResourceManager.GetObject("bp_11_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_5_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_5_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_51 {
            get {
                object obj = ResourceManager.GetObject("bp_11_51", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_6 {
            get {
                object obj = ResourceManager.GetObject("bp_11_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_6_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_6_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_61 {
            get {
                object obj = ResourceManager.GetObject("bp_11_61", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_7 {
            get {
                object obj = ResourceManager.GetObject("bp_11_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_7_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_7_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_71 {
            get {
                object obj = ResourceManager.GetObject("bp_11_71", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_8 {
            get {
                object obj = ResourceManager.GetObject("bp_11_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_8_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_8_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_81 {
            get {
                object obj = ResourceManager.GetObject("bp_11_81", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_9 {
            get {
                object obj = ResourceManager.GetObject("bp_11_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_9_1 {
            get {
                object obj = ResourceManager.GetObject("bp_11_9_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_11_91 {
            get {
                object obj = ResourceManager.GetObject("bp_11_91", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_120_1 {
            get {
                object obj = ResourceManager.GetObject("bp_120_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_120_2 {
            get {
                object obj = ResourceManager.GetObject("bp_120_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_120_3 {
            get {
                object obj = ResourceManager.GetObject("bp_120_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_120_4 {
            get {
                object obj = ResourceManager.GetObject("bp_120_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_120_5 {
            get {
                object obj = ResourceManager.GetObject("bp_120_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_120_6 {
            get {
                object obj = ResourceManager.GetObject("bp_120_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_120_7 {
            get {
                object obj = ResourceManager.GetObject("bp_120_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp_13_1 {
            get {
                object obj = ResourceManager.GetObject("bp_13_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp01105 {
            get {
                object obj = ResourceManager.GetObject("bp01105", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05001 {
            get {
                object obj = ResourceManager.GetObject("bp05001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050011 {
            get {
                object obj = ResourceManager.GetObject("bp050011", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05002 {
            get {
                object obj = ResourceManager.GetObject("bp05002", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050021 {
            get {
                object obj = ResourceManager.GetObject("bp050021", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05003 {
            get {
                object obj = ResourceManager.GetObject("bp05003", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050031 {
            get {
                object obj = ResourceManager.GetObject("bp050031", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05004 {
            get {
                object obj = ResourceManager.GetObject("bp05004", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050041 {
            get {
                object obj = ResourceManager.GetObject("bp050041", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05005 {
            get {
                object obj = ResourceManager.GetObject("bp05005", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050051 {
            get {
                object obj = ResourceManager.GetObject("bp050051", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05006 {
            get {
                object obj = ResourceManager.GetObject("bp05006", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050061 {
            get {
                object obj = ResourceManager.GetObject("bp050061", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05007 {
            get {
                object obj = ResourceManager.GetObject("bp05007", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050071 {
            get {
                object obj = ResourceManager.GetObject("bp050071", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05008 {
            get {
                object obj = ResourceManager.GetObject("bp05008", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050081 {
            get {
                object obj = ResourceManager.GetObject("bp050081", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05009 {
            get {
                object obj = ResourceManager.GetObject("bp05009", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050091 {
            get {
                object obj = ResourceManager.GetObject("bp050091", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05010 {
            get {
                object obj = ResourceManager.GetObject("bp05010", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050101 {
            get {
                object obj = ResourceManager.GetObject("bp050101", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05011 {
            get {
                object obj = ResourceManager.GetObject("bp05011", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050111 {
            get {
                object obj = ResourceManager.GetObject("bp050111", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05012 {
            get {
                object obj = ResourceManager.GetObject("bp05012", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050121 {
            get {
                object obj = ResourceManager.GetObject("bp050121", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05013 {
            get {
                object obj = ResourceManager.GetObject("bp05013", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050131 {
            get {
                object obj = ResourceManager.GetObject("bp050131", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05014 {
            get {
                object obj = ResourceManager.GetObject("bp05014", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050141 {
            get {
                object obj = ResourceManager.GetObject("bp050141", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05015 {
            get {
                object obj = ResourceManager.GetObject("bp05015", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050151 {
            get {
                object obj = ResourceManager.GetObject("bp050151", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05016 {
            get {
                object obj = ResourceManager.GetObject("bp05016", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050161 {
            get {
                object obj = ResourceManager.GetObject("bp050161", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05017 {
            get {
                object obj = ResourceManager.GetObject("bp05017", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp050171 {
            get {
                object obj = ResourceManager.GetObject("bp050171", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap) 的类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap bp05018 {
            get {
                object obj = ResourceManager.GetObject("bp05018", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
