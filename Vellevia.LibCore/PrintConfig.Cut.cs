/*
 * Adds cut and peel settings to PrintConfig and makes it disposable. Dispose walks each entry of
 * Layers and uses reflection to find public instance fields whose declared type is Font or Image,
 * or derives from them. It disposes the held object and sets the field to null.
 */
using System;
using System.Drawing;
using System.Reflection;

namespace Vellevia.LibCore
{
    public partial class PrintConfig : IDisposable
    {
        /// <summary>
        /// 切刀方式，0 不切，大于 0 切
        /// </summary>
        public int CutType = 0;
        /// <summary>
        /// 剥离方式，0 不剥离，大于 0 剥离
        /// </summary>
        public int PeelType = 0;
        /// <summary>
        /// 间隔切（按份数切，而不是每张都切）
        /// </summary>
        public bool IntervalCut = false;
        /// <summary>
        /// 每张标签后切
        /// </summary>
        public bool CutAfterLabel = false;

        /// <summary>
        /// 释放各图层持有的字体和位图
        /// </summary>
        public void Dispose()
        {
            if (Layers == null) return;
            foreach (object layer in Layers)
            {
                if (layer == null) continue;
                foreach (FieldInfo field in layer.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (typeof(Font).IsAssignableFrom(field.FieldType) || typeof(Image).IsAssignableFrom(field.FieldType))
                    {
                        (field.GetValue(layer) as IDisposable)?.Dispose();
                        // Clearing the field means a second Dispose finds null and skips it. Only
                        // fields are visited, not properties.
                        field.SetValue(layer, null);
                    }
                }
            }
        }
    }
}
