using System;
using System.Drawing;
using Newtonsoft.Json;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// 带尾巴（TapeTailLength）的标签：打印图在长度方向补齐尾部空白，输出始终是完整矩形
    /// </summary>
    public static class InlineTailHelper
    {
        /// <summary>
        /// 打印图宽度不足“标签长度 + 尾长”时在右侧补白；dpi 为每毫米点数。
        /// 无尾长或已够长时原样返回
        /// </summary>
        public static Bitmap PadInlineTail(GeneralModel model, Bitmap image, float dpi)
        {
            if (model == null || image == null || model.TapeTailLength <= 0 || dpi <= 0) return image;
            int fullWidth = (int)Math.Round((model.TapeLength + model.TapeTailLength) * dpi);
            if (image.Width >= fullWidth) return image;
            Bitmap padded = new Bitmap(fullWidth, image.Height);
            using (Graphics g = Graphics.FromImage(padded))
            {
                g.Clear(Color.White);
                g.DrawImageUnscaled(image, 0, 0);
            }
            return padded;
        }

        /// <summary>
        /// 打印用的标签模型：有尾长时长度包含尾部（与 PadInlineTail 补齐后的打印图一致），
        /// 返回副本，原模型不变；无尾长时原样返回
        /// </summary>
        public static GeneralModel GetPrintModel(GeneralModel model)
        {
            if (model == null || model.TapeTailLength <= 0) return model;
            GeneralModel printModel = (GeneralModel)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(model), model.GetType());
            printModel.TapeLength = model.TapeLength + model.TapeTailLength;
            return printModel;
        }
    }
}
