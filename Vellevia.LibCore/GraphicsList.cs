using Vellevia.LibCore.DrawObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Vellevia.LibCore
{
  /// <summary>
  /// Represents a list of drawobjects
  /// </summary>
  [Serializable]
  public partial class GraphicsList
  {
    private List<DrawObject> graphicsList;
    private bool _isDirty;

    // Numbers of graphicsobjects in the list
    private const string entryCount = "ObjectCount";
    // Type name of each item
    private const string entryType = "ObjectType";

    /// <summary>
    /// Returns true if anything in the list is changed
    /// </summary>
    /// <value><c>true</c> if dirty; otherwise, <c>false</c>.</value>
    public bool Dirty
    {
      // Once any item reports dirty, the list flag latches true and stays true until the setter
      // resets everything, even if that item is later cleaned.
      get
      {
        if (!this._isDirty)
        {
          foreach (DrawObject item in this.graphicsList)
          {
            if (item.Dirty)
            {
              this._isDirty = true;
              break;
            }
          }
        }
        return this._isDirty;
      }
      set
      {
        foreach (DrawObject item in this.graphicsList)
          item.Dirty = false;
        this._isDirty = false;
      }
    }

    /// <summary>
    /// Return a IEnumerable of the selected items in the list.
    /// </summary>
    public IEnumerable<DrawObject> Selection
    {
      // This is a lazy iterator over the live list, so adding or removing items while a caller
      // still enumerates throws InvalidOperationException.
      get
      {
        foreach (DrawObject obj in graphicsList)
        {
          if (obj.Selected)
            yield return obj;
        }
      }
    }

    /// <summary>
    /// Return a IEnumerable of the items in the list.
    /// </summary>
    public IEnumerable<DrawObject> Items
    {
      get
      {
        foreach (DrawObject obj in graphicsList)
          yield return obj;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GraphicsList"/> class.
    /// </summary>
    public GraphicsList()
    {
      graphicsList = new List<DrawObject>();
    }

    /// <summary>
    /// Gets the child index.
    /// </summary>
    /// <param name="drawObject">The draw object.</param>
    /// <returns></returns>
    internal int GetChildIndex(DrawObject drawObject)
    {
      if (drawObject == null) return -1;
      return graphicsList.IndexOf(drawObject);
    }

    /// <summary>
    /// Draws all the graphics objects in the list on the given graphics context.
    /// </summary>
    /// <param name="g">The Graphics object to be drawn on.</param>
    public void Draw(Graphics g, bool previewFlag = false)
    {
      // This loop uses an index instead of foreach because items titled 图片边框 are removed during
      // the pass. The i-- makes the next item land on the same index, so it is not skipped. These
      // removals do not set _isDirty.
      for (int i = 0; i < graphicsList.Count; i++)
      {
        DrawObject obj = graphicsList[i];
        if (obj == null)
          continue;
        if (obj.Title == "图片边框")
        {
          graphicsList.Remove(obj);
          i--;
          continue;
        }
        // Only items meeting the clip rectangle, rounded to whole pixels, are drawn or get a
        // tracker.
        if (obj.IntersectsWith(Rectangle.Round(g.ClipBounds)))
        {
          // draw items inside the clipping area.
          if (previewFlag)
            obj.DrawPreview(g);
          else
            obj.Draw(g);

          // Draw tracker rectangle if we are selected, not in drawing and not the parent of a composite object.
          if (obj.Selected && !obj.InDrawing && obj.Parent == null && !previewFlag)
          {
            // A text object being edited shows no tracker.
            var textItem = obj as DrawText;
            if (textItem == null || !textItem.InEdit)
            {
              obj.DrawTracker(g);
            }
          }
        }
      }
    }

    /// <summary>
    /// Clears this instance.
    /// </summary>
    /// <returns></returns>
    public bool Clear()
    {
      // Returns whether anything was removed, and _isDirty takes that same value, so clearing an
      // empty list leaves it false.
      bool result = this.graphicsList.Count > 0;
      this.graphicsList.Clear();
      this._isDirty = result;
      return result;
    }

    /// <summary>
    /// Gets the Count property.
    /// </summary>
    /// <value>The number of items in the list.</value>
    public int Count
    {
      get { return graphicsList.Count; }
    }

    /// <summary>
    /// Returns item with the given index.
    /// </summary>
    public DrawObject this[int index]
    {
      get
      {
        // Out-of-range indexes return null instead of throwing.
        if (index < 0 || index >= graphicsList.Count)
        {
          return null;
        }
        else return this.graphicsList[index];
      }
    }

    /// <summary>
    /// Number of selected items in the list
    /// </summary>
    public int SelectionCount
    {
      get
      {
        return this.Selection.Count();
      }
    }

    /// <summary>
    /// Returns the selected object at specified index.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <returns></returns>
    public DrawObject GetSelectedObject(int index)
    {
      // Returns null for a negative index or one past the last selected item, and rescans the
      // whole list on every call.
      return this.Selection.ElementAtOrDefault(index);
    }

    /// <summary>
    /// 添加一个对象
    /// </summary>
    /// <param name="item">The object to be added.</param>
    public void Add(DrawObject item)
    {
      if (item == null) return;

      this.graphicsList.Add(item);
      this._isDirty = true;
    }

    /// <summary>
    /// 插入一个对象
    /// </summary>
    /// <param name="item">The object to be added.</param>
    public void Insert(DrawObject item, int index = 0)
    {
      if (item == null) return;

      // The index is clamped to the valid range: with 3 items, index 10 appends at 3 and -2
      // inserts at 0.
      index = Math.Max(0, Math.Min(index, this.graphicsList.Count));
      this.graphicsList.Insert(index, item);
      this._isDirty = true;
    }

    /// <summary>
    /// 选择矩形范围内的对象
    /// </summary>
    /// <param name="rectangle">The Rectangle.</param>
    public void SelectInRectangle(RectangleF rectangle)
    {
      // A drag under 5 in both width and height counts as a click and keeps the current selection;
      // 4 by 100 still selects.
      if (rectangle.Width < 5 && rectangle.Height < 5)
        return;

      this.UnselectAll();
      foreach (DrawObject item in this.graphicsList)
      {
        if (item.IntersectsWith(rectangle)) item.Selected = true;
      }
    }

    /// <summary>
    /// 全都不选择
    /// </summary>
    public void UnselectAll()
    {
      foreach (DrawObject item in this.graphicsList) item.Selected = false;
    }

    public void SelectAll()
    {
      foreach (DrawObject item in this.graphicsList) item.Selected = true;
    }

    /// <summary>
    /// 删除某个组里面所有的子对象
    /// </summary>
    /// <param name="drawGroup">The GroupObject.</param>
    internal void DeleteChilds(DrawGroup drawGroup)
    {
      if (drawGroup == null || drawGroup.Childs == null) return;

      // Removal is depth-first, so children of a nested group are removed before that group. The
      // drawGroup passed in stays in the list.
      foreach (DrawObject obj in drawGroup.Childs)
      {
        if (obj is DrawGroup)
        {
          DeleteChilds(obj as DrawGroup);
        }
        this.Remove(obj);
      }
    }

    /// <summary>
    /// 删除最后一个被添加的元素
    /// </summary>
    /// <param name="obj">The LiveObject.</param>
    public void DeleteLastAddedObject(DrawObject obj)
    {
      if (obj == null) return;

      // Matches by Id, not by reference, and removes only the first match.
      int index = this.graphicsList.FindIndex((g) => { return g.Id == obj.Id; });  //用lambda表达式查询
      if (index < 0) return;

      this.graphicsList.RemoveAt(index);
      this._isDirty = true;
    }

    /// <summary>
    /// 替换对象
    /// </summary>
    /// <param name="oldObj">The object to be replaced in the list.</param>
    /// <param name="newObj">The object that takes its place.</param>
    public void Replace(DrawObject oldObj, DrawObject newObj)
    {
      if (oldObj == null || newObj == null) return;
      // If oldObj is not in the list, IndexOf gives -1 and the overload below does nothing.
      int index = this.graphicsList.IndexOf(oldObj);
      this.Replace(index, newObj);
    }

    /// <summary>
    /// 替换对象
    /// </summary>
    /// <param name="index">The Index of object to be replaced.</param>
    /// <param name="obj">The new object.</param>
    public void Replace(int index, DrawObject obj)
    {
      if (obj == null) return;
      if (index < 0 || index >= this.graphicsList.Count) return;

      //step 1 : delete object at specified index
      this.graphicsList.RemoveAt(index);
      //step 2 : add new object to specified index in list
      this.graphicsList.Insert(index, obj);
      this._isDirty = true;
    }

    /// <summary>
    /// 移除对象
    /// </summary>
    /// <param name="index">The Index of object to be removed.</param>
    public void RemoveAt(int index)
    {
      if (index < 0 || index >= this.graphicsList.Count) return;
      this.graphicsList.RemoveAt(index);
      this._isDirty = true;
    }

    /// <summary>
    /// 选择对象向前移动
    /// </summary>
    public bool MoveSelectionToFront(int step = 0)
    {
      // Front means toward index 0, which Draw paints first. Selected items keep their relative
      // order: with step 0, [A,B,C,D] with B and D selected becomes [B,D,A,C].
      List<DrawObject> items = this.graphicsList.Where((DrawObject item) => item.Selected).ToList();
      if (items.Count == 0)
        return false;

      var lastIndex = this.graphicsList.IndexOf(items.Last());

      foreach (var item in items) this.graphicsList.Remove(item);
      int currIndex = 0;
      if (step > 0 && lastIndex > 0)
      {
        currIndex = Math.Min(this.graphicsList.Count, Math.Max(0, lastIndex - step));
      }
      foreach (var item in items) this.graphicsList.Insert(currIndex++, item); // 如果step超出最大数量则插入最前

      this._isDirty = true;
      return true;
    }

    /// <summary>
    /// 选择对象向后移动
    /// </summary>
    public bool MoveSelectionToBack(int step = 0)
    {
      List<DrawObject> items = this.graphicsList.Where((DrawObject item) => item.Selected).ToList();
      if (items.Count == 0)
        return false;

      var firstIndex = this.graphicsList.IndexOf(items.First());

      foreach (var item in items) this.graphicsList.Remove(item);

      int currIndex = this.graphicsList.Count;
      if (step > 0 && firstIndex < this.graphicsList.Count)
      {
        currIndex = Math.Min(this.graphicsList.Count, firstIndex + step);
      }

      // Inserting in reverse at one fixed index keeps the selected items in their original order.
      // For example, [A,B,C,D] with A and C selected and step 0 gives [B,D,A,C].
      foreach (var item in items.AsEnumerable().Reverse()) this.graphicsList.Insert(currIndex, item); // 如果step超出最大数量则插入最后

      this._isDirty = true;
      return true;
    }

    /// <summary>
    /// 移除对象
    /// </summary>
    /// <param name="drawObject">The LiveObject.</param>
    public void Remove(DrawObject drawObject)
    {
      if (drawObject == null) return;

      // Dirty is set only when the object was actually in the list.
      if (this.graphicsList.Remove(drawObject))
        this._isDirty = true;
    }

    /// <summary>
    /// 移除对象
    /// </summary>
    /// <param name="id">The Id of object to be removed.</param>
    public void Remove(int id)
    {
      // Removes only the first item with this Id.
      var val = this.graphicsList.FirstOrDefault((item) => item.Id == id);
      if (val != null)
      {
        this.graphicsList.Remove(val);
        this._isDirty = true;
      }
    }
  }
}
