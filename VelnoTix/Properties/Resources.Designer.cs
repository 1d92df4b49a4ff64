namespace VelnoTix.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class Resources {

        internal static global::System.Drawing.Bitmap _11019_8_1 {
            get {
                object obj = ResourceManager.GetObject("_11019_8_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _11019_8_2 {
            get {
                object obj = ResourceManager.GetObject("_11019_8_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _11019_8_3 {
            get {
                object obj = ResourceManager.GetObject("_11019_8_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _11019_8_4 {
            get {
                object obj = ResourceManager.GetObject("_11019_8_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _11019_8_5 {
            get {
                object obj = ResourceManager.GetObject("_11019_8_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _11019_9_1 {
            get {
                object obj = ResourceManager.GetObject("_11019_9_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _11019_9_2 {
            get {
                object obj = ResourceManager.GetObject("_11019_9_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _11019_T_1 {
            get {
                object obj = ResourceManager.GetObject("_11019_T_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _11019_T_2 {
            get {
                object obj = ResourceManager.GetObject("_11019_T_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _11019_T_3 {
            get {
                object obj = ResourceManager.GetObject("_11019_T_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _11019_T_4 {
            get {
                object obj = ResourceManager.GetObject("_11019_T_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _11019_T_5 {
            get {
                object obj = ResourceManager.GetObject("_11019_T_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _11019_T_6 {
            get {
                object obj = ResourceManager.GetObject("_11019_T_6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap _11019_T_7 {
            get {
                object obj = ResourceManager.GetObject("_11019_T_7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _11019_T_8 {
            get {
                object obj = ResourceManager.GetObject("_11019_T_8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20__打印设置 {
            get {
                object obj = ResourceManager.GetObject("_20x20__打印设置", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20__打印设置1 {
            get {
                object obj = ResourceManager.GetObject("_20x20__打印设置1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20__打印设置2 {
            get {
                object obj = ResourceManager.GetObject("_20x20__打印设置2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_2_剪切框01 {
            get {
                object obj = ResourceManager.GetObject("_20x20_2_剪切框01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_2_剪切框02 {
            get {
                object obj = ResourceManager.GetObject("_20x20_2_剪切框02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_2_剪切框03 {
            get {
                object obj = ResourceManager.GetObject("_20x20_2_剪切框03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_2_剪切框04 {
            get {
                object obj = ResourceManager.GetObject("_20x20_2_剪切框04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_2_剪切框05 {
            get {
                object obj = ResourceManager.GetObject("_20x20_2_剪切框05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_2_剪切框06 {
            get {
                object obj = ResourceManager.GetObject("_20x20_2_剪切框06", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_2_剪切框07 {
            get {
                object obj = ResourceManager.GetObject("_20x20_2_剪切框07", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_colour_改变填充颜色 {
            get {
                object obj = ResourceManager.GetObject("_20x20_colour_改变填充颜色", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_colour_改变对象的背景颜色 {
            get {
                object obj = ResourceManager.GetObject("_20x20_colour_改变对象的背景颜色", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_colour_改变线条的颜色 {
            get {
                object obj = ResourceManager.GetObject("_20x20_colour_改变线条的颜色", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_colour_设定所选文字的颜色 {
            get {
                object obj = ResourceManager.GetObject("_20x20_colour_设定所选文字的颜色", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _20x20_font_690 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_690", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_上标 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_上标", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_下标 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_下标", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_减小字号 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_减小字号", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _20x20_font_分散对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_分散对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_加下划线 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_加下划线", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_加效果 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_加效果", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_包围线 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_包围线", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_反色 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_反色", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _20x20_font_右对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_右对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_垂直文本 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_垂直文本", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_增大字号 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_增大字号", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_字符边框 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_字符边框", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_字符间距 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_字符间距", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _20x20_font_左对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_左对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_排列文本 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_排列文本", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_文本输入 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_文本输入", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_斜体 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_斜体", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_水平 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_水平", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _20x20_font_水平文本 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_水平文本", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_竖排文本输入 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_竖排文本输入", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_粗体 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_粗体", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_行间距 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_行间距", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _20x20_font_轮廓线 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_轮廓线", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_阴影 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_阴影", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_阴影浅 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_阴影浅", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_框线消除 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_框线消除", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _20x20_font_无效果 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_无效果", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_居中对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_居中对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_居中对齐_font_使文本与对象上部对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_居中对齐_font_使文本与对象上部对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_居中对齐_font_使文本与对象下部对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_居中对齐_font_使文本与对象下部对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_font_居中对齐_font_使文本相对该对象垂直居中 {
            get {
                object obj = ResourceManager.GetObject("_20x20_font_居中对齐_font_使文本相对该对象垂直居中", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_使列的两端对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_使列的两端对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_使行的两端对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_使行的两端对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_列宽 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_列宽", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_列数 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_列数", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_创建表格 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_创建表格", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_删除一列 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_删除一列", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_删除一行 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_删除一行", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_删除表格 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_删除表格", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_单元格中上对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_单元格中上对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_单元格中下对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_单元格中下对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_单元格中中对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_单元格中中对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_单元格右上对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_单元格右上对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_单元格右下对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_单元格右下对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_单元格右中对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_单元格右中对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_单元格对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_单元格对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_单元格左上对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_单元格左上对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_单元格左下对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_单元格左下对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_单元格左中对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_单元格左中对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_合并单元格 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_合并单元格", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_字符底纹 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_字符底纹", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_拆分合并的单元格 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_拆分合并的单元格", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_插入一列 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_插入一列", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_插入一行 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_插入一行", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_插入表格 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_插入表格", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_行数 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_行数", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_行高 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_行高", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_设置单元格宽度 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_设置单元格宽度", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_form_设置单元格高度 {
            get {
                object obj = ResourceManager.GetObject("_20x20_form_设置单元格高度", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_取消编组 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_取消编组", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_图形放大 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_图形放大", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_图形放大1 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_图形放大1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_图形缩小 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_图形缩小", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_图形缩小1 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_图形缩小1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_垂直居中对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_垂直居中对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_垂直平均分布 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_垂直平均分布", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_垂直底对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_垂直底对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_垂直翻转 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_垂直翻转", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_垂直翻转1 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_垂直翻转1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_垂直顶对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_垂直顶对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_填充放大 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_填充放大", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_字符间距 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_字符间距", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_层次转换 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_层次转换", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_层次转换2 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_层次转换2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_水平右对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_水平右对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_水平居中对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_水平居中对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_水平左对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_水平左对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_水平平均分布 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_水平平均分布", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_水平翻转 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_水平翻转", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_水平翻转1 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_水平翻转1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_等比例放大 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_等比例放大", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_纸张内垂直居中对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_纸张内垂直居中对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_纸张内垂直底对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_纸张内垂直底对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_纸张内垂直顶对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_纸张内垂直顶对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_纸张内水平右对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_纸张内水平右对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_纸张内水平居中对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_纸张内水平居中对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_纸张内水平左对齐 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_纸张内水平左对齐", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_给所选对象编组 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_给所选对象编组", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_行间距 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_行间距", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_逆时针旋转 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_逆时针旋转", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_layout_顺时针旋转 {
            get {
                object obj = ResourceManager.GetObject("_20x20_layout_顺时针旋转", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_material_信息 {
            get {
                object obj = ResourceManager.GetObject("_20x20_material_信息", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_material_列宽 {
            get {
                object obj = ResourceManager.GetObject("_20x20_material_列宽", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_material_横向 {
            get {
                object obj = ResourceManager.GetObject("_20x20_material_横向", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_material_纵向 {
            get {
                object obj = ResourceManager.GetObject("_20x20_material_纵向", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_material_行高 {
            get {
                object obj = ResourceManager.GetObject("_20x20_material_行高", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_保存_91 {
            get {
                object obj = ResourceManager.GetObject("_20x20_保存_91", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_到最后 {
            get {
                object obj = ResourceManager.GetObject("_20x20_到最后", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_到起始 {
            get {
                object obj = ResourceManager.GetObject("_20x20_到起始", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_刷新 {
            get {
                object obj = ResourceManager.GetObject("_20x20_刷新", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_前进 {
            get {
                object obj = ResourceManager.GetObject("_20x20_前进", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_升序 {
            get {
                object obj = ResourceManager.GetObject("_20x20_升序", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_后退 {
            get {
                object obj = ResourceManager.GetObject("_20x20_后退", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_展开窗口 {
            get {
                object obj = ResourceManager.GetObject("_20x20_展开窗口", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _20x20_帮助 {
            get {
                object obj = ResourceManager.GetObject("_20x20_帮助", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
