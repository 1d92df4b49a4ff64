/*
 * Undo and redo commands for drawing objects. Each command stores clones of DrawObjects when it is
 * created, then reverses or re-applies its change on whichever layer is active at the moment Undo
 * or Redo runs. CommandAdd keeps one clone. CommandDelete keeps clones of the selection or of all
 * items. CommandDeleteAll keeps clones of every item and clears the layer on Redo.
 */
using Vellevia.LibCore.DrawObjects;
using System.Collections.Generic;
using System.Linq;

namespace Vellevia.LibCore.Commands
{
    public abstract class Command
    {
        public abstract void Undo(Layers list);

        public abstract void Redo(Layers list);
    }

    /// <summary>
    /// Keeps its own clone, so later edits to the object passed in do not change what Undo removes;
    /// Redo adds that same stored instance each time.
    /// </summary>
    class CommandAdd : Command
    {
        private DrawObject drawObject;

        public CommandAdd(DrawObject drawObject)
        {
            this.drawObject = drawObject.Clone();
        }

        public override void Undo(Layers list)
        {
            // Acts on the layer active now, so that must still be the layer the object was added
            // to.
            list[list.ActiveLayerIndex].Graphics.DeleteLastAddedObject(this.drawObject);

        }

        public override void Redo(Layers list)
        {
            list[list.ActiveLayerIndex].Graphics.Add(this.drawObject);
        }

        //更新文字
        public bool UpdateDrawText(DrawText dt)
        {
            // Replaces the stored clone only when it is a DrawText; for any other kind it keeps
            // the old clone and returns false.
            if (drawObject is DrawText)
            {
                drawObject = dt.Clone();
                return true;
            }
            return false;
        }
    }

    class CommandDelete : Command
    {
        private List<DrawObject> cloneList;


        /// <summary>
        /// Stores clones of the current selection in reversed order, and Undo re-adds them in that
        /// stored order.
        /// </summary>
        public CommandDelete(Layers list)
        {
            this.cloneList = new List<DrawObject>();

            foreach (DrawObject go in list[list.ActiveLayerIndex].Graphics.Selection.ToArray())
            {
                this.cloneList.Add(go.Clone());
            }
            this.cloneList.Reverse();
        }
        /// <summary>
        /// Stores clones of every item on the active layer instead of the selection.
        /// </summary>
        public CommandDelete(Layers list, bool all = true)
        {
            this.cloneList = new List<DrawObject>();

            foreach (DrawObject go in list.ActiveLayer.Graphics.Items.ToArray())
            {
                this.cloneList.Add(go.Clone());
            }
            this.cloneList.Reverse();
        }

        public override void Undo(Layers list)
        {
            foreach (DrawObject go in this.cloneList)
            {
                list[list.ActiveLayerIndex].Graphics.Add(go);
            }
        }

        public override void Redo(Layers list)
        {
            int listCount = list[list.ActiveLayerIndex].Graphics.Count;

            // Walks from the last index down so that RemoveAt does not shift items not yet
            // visited. An item is removed when its Id matches any stored clone, so the clones must
            // carry the originals' Id.
            for (int i = listCount - 1; i >= 0; i--)
            {
                bool shouldDelete = false;

                DrawObject delObj = list[list.ActiveLayerIndex].Graphics[i];

                foreach (DrawObject go in this.cloneList)
                {
                    if (delObj.Id == go.Id)
                    {
                        shouldDelete = true;
                        break;
                    }
                }

                if (shouldDelete)
                {
                    list[list.ActiveLayerIndex].Graphics.RemoveAt(i);
                }
            }
        }

    }

    class CommandDeleteAll : Command
    {
        private List<DrawObject> cloneList;

        public CommandDeleteAll(Layers list)
        {
            this.cloneList = new List<DrawObject>();

            int listCount = list[list.ActiveLayerIndex].Graphics.Count;

            // Reading from the last index to the first puts the clones in reverse layer order,
            // which is the order Undo appends them.
            for (int i = listCount - 1; i >= 0; i--)
            {
                this.cloneList.Add(list[list.ActiveLayerIndex].Graphics[i].Clone());
            }
        }

        public override void Undo(Layers list)
        {
            foreach (DrawObject go in this.cloneList)
            {
                list[list.ActiveLayerIndex].Graphics.Add(go);
            }
        }

        public override void Redo(Layers list)
        {
            // Removes everything on the active layer, including items added after this command was
            // recorded.
            list[list.ActiveLayerIndex].Graphics.Clear();

        }

    }
}
