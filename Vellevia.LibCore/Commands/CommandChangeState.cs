/*
 * Records an undoable change to the selected objects of one layer. The constructor clones the
 * active layer's selection before the edit, NewState clones it again after the edit, and Undo or
 * Redo copy the matching snapshot back in by Id. The constructor must run before the edit and
 * NewState after it. Until NewState is called, listAfter stays null and Redo changes nothing.
 */
using System.Collections.Generic;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore.Commands
{
    /// <summary>
    /// 记录选中对象改变前后的状态（移动、缩放、属性修改）
    /// </summary>
    class CommandChangeState : Command
    {
        private List<DrawObject> listBefore;
        private List<DrawObject> listAfter;
        /// <summary>
        /// The layer index is fixed at construction, so undo and redo act on that layer even if
        /// another layer is active by then.
        /// </summary>
        private int activeLayer;

        public CommandChangeState(Layers layerList)
        {
            activeLayer = layerList.ActiveLayerIndex;
            listBefore = FillList(layerList[activeLayer].Graphics);
        }

        /// <summary>
        /// 记录操作之后的状态
        /// </summary>
        public void NewState(Layers layerList)
        {
            listAfter = FillList(layerList[activeLayer].Graphics);
        }

        public override void Undo(Layers list)
        {
            ReplaceObjects(list[activeLayer].Graphics, listBefore);
        }

        public override void Redo(Layers list)
        {
            ReplaceObjects(list[activeLayer].Graphics, listAfter);
        }

        // 按 Id 替换列表中的对象，替换为保存状态的克隆
        private static void ReplaceObjects(GraphicsList graphicsList, List<DrawObject> list)
        {
            if (list == null) return;
            // Objects deleted from the layer since the snapshot have no match and are skipped.
            // Layer objects that are absent from the snapshot stay as they are.
            for (int i = 0; i < graphicsList.Count; i++)
            {
                foreach (DrawObject o in list)
                {
                    if (o.Id == graphicsList[i].Id)
                    {
                        // A fresh clone goes into the layer, so later edits to that object leave
                        // the stored snapshot untouched and undo or redo can be repeated.
                        graphicsList.Replace(i, o.Clone());
                        break;
                    }
                }
            }
        }

        private static List<DrawObject> FillList(GraphicsList graphicsList)
        {
            List<DrawObject> result = new List<DrawObject>();
            foreach (DrawObject o in graphicsList.Selection)
                result.Add(o.Clone());
            return result;
        }
    }
}
