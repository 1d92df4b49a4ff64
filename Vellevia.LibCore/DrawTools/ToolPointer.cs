/*
 * Implements the pointer tool. Mouse-down picks a mode: move the group or a hit object, resize
 * through an object handle or the group bounds, drag a table line, or start a net selection.
 * Mouse-move then applies that mode with the delta since the last point, and mouse-up commits it.
 * The fields carry state from one press to its release, so the three handlers must run in that
 * order; a left press resets most of them. A CommandChangeState snapshot taken at press goes into
 * the undo history on release only if the mouse really moved. Double-click hands texts and tables
 * to the text tool and creates linked texts for cable port cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore.Commands;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;

namespace Vellevia.LibCore.DrawTools
{
    public class ToolPointer : ToolBase
    {
        /// <summary>
        /// Mode chosen on mouse-down that decides what mouse-move and mouse-up do; NetSelection is
        /// a rubber-band rectangle and CellSize drags a table line.
        /// </summary>
        private enum SelectionMode
        {
            None,
            NetSelection,
            Move,
            Size,
            CellSize
        }

        /// <summary>
        /// Before-state of all layers, taken when a move or resize starts; it is completed and
        /// pushed to history in OnMouseUp only when wasMove is set.
        /// </summary>
        private CommandChangeState commandChangeState;
        /// <summary>
        /// Set on the first mouse-move with a nonzero delta; it gates the undo entry and the cell
        /// toggle and table clearing done on release.
        /// </summary>
        private bool wasMove;

        /// <summary>
        /// Last mouse position in document coordinates; each move computes dx and dy against it and
        /// then overwrites it, so deltas are incremental, e.g. (10,10) to (13,8) gives dx=3, dy=-2.
        /// </summary>
        public Point lastPoint = new Point(0, 0);
        /// <summary>
        /// Press position; with lastPoint it forms the opposite corners of the net rectangle.
        /// </summary>
        public Point startPoint = new Point(0, 0);
        private SelectionMode selectMode = SelectionMode.None;
        /// <summary>
        /// Object whose handle was grabbed on press; the handle number is the positive result of
        /// that object's HitTest.
        /// </summary>
        private DrawObject resizedObject;
        private int resizedObjectHandle;
        /// <summary>
        /// Group bounds grown by 5 on each side when a group handle is grabbed; each move adds the
        /// delta to its size, and a non-empty value means a group resize is pending for mouse-up.
        /// </summary>
        private Rectangle selectRectangle = Rectangle.Empty;
        /// <summary>
        /// Last selected table met in the press loop; in CellSize mode its grabbed line is dragged.
        /// </summary>
        private DrawTable _drawTable;
        private TableLine _tableCellLineHandle;
        /// <summary>
        /// True when the press landed on an object that was already selected; only then can a click
        /// without movement toggle a table cell on release. A press that hits no object leaves it
        /// unchanged.
        /// </summary>
        bool isFirstTableSelected = true;
        /// <summary>
        /// Set on press when a selected table outside text mode already had a selected cell;
        /// dragging then adds cells to the selection instead of moving the table.
        /// </summary>
        bool isSelectCell = false;

        public ToolPointer(DrawArea drawArea)
            : base(drawArea)
        {
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            // The right button cancels the current action and only records the position; no mode
            // or mouse capture starts.
            if (e.Button == MouseButtons.Right)
            {
                _drawArea.CommandEscape();
                var point = _drawArea.BackTrackMouse(new Point(e.X, e.Y));
                lastPoint.X = point.X;
                lastPoint.Y = point.Y;
                return;
            }
            // Clears the per-drag state so nothing from the previous press carries into this one.
            commandChangeState = null;
            wasMove = false;
            selectMode = SelectionMode.None;
            resizedObject = null;
            resizedObjectHandle = 0;
            selectRectangle = Rectangle.Empty;
            _drawTable = null;
            _tableCellLineHandle = null;
            isSelectCell = false;
            // BackTrackMouse maps the control point to document coordinates, and every hit test
            // below uses the mapped point.
            Point mousePoint = _drawArea.BackTrackMouse(new Point(e.X, e.Y));
            int activeLayer = _drawArea.TheLayers.ActiveLayerIndex;
            // A press inside the multi-selection bounds moves the whole group and returns early,
            // so no alignment guides are seeded and OnObjectMoving is not reset.
            if (_drawArea.MultiSelectBounds != null && _drawArea.MultiSelectBounds.Value.Contains(mousePoint))
            {
                selectMode = SelectionMode.Move;
                commandChangeState = new CommandChangeState(_drawArea.TheLayers);
                lastPoint = mousePoint;
                startPoint = mousePoint;
                _drawArea.Cursor = Cursors.SizeAll;
                _drawArea.Capture = true;
                return;
            }
            //选择DrawObject object
            int selectedCount = _drawArea.TheLayers[activeLayer].Graphics.SelectionCount;
            // A hit within 8 units on a handle of the group bounds starts a group resize.
            int handle = _drawArea.HitTestRectangle(mousePoint, 8);
            if (handle > 0)
            {
                if (_drawArea.MultiSelectBounds != Rectangle.Empty)
                {
                    selectMode = SelectionMode.Size;
                    selectRectangle = _drawArea.MultiSelectBounds.Value;
                    selectRectangle.Inflate(5, 5);
                }
            }
            // Checks the handles of each selected object; the first positive hit turns the press
            // into a single-object resize and ends the loop.
            for (int cnt = 0; cnt < selectedCount; cnt++)
            {
                DrawObject item = _drawArea.TheLayers[activeLayer].Graphics.GetSelectedObject(cnt);
                // Mouse down on selection
                int hit = item.HitTest(mousePoint);
                if (hit > 0)
                {
                    selectMode = SelectionMode.Size;
                    resizedObject = item;
                    resizedObjectHandle = hit;
                    if (!item.Selected)
                    {
                        _drawArea.TheLayers[activeLayer].Graphics.UnselectAll();
                        item.Selected = true;
                    }
                    commandChangeState = new CommandChangeState(_drawArea.TheLayers);
                    break;
                }
                else
                {
                    // For a selected table whose handle was not hit: in text mode a line hit
                    // starts a line drag; otherwise the code notes whether any cell or merged cell
                    // was selected and then clears the table's selection.
                    if (item is DrawTable)
                    {
                        _drawTable = item as DrawTable;
                        if (_drawTable.DrawTextVisible)
                        {
                            _tableCellLineHandle = _drawTable.TableLineHitTest(mousePoint);
                            if (_tableCellLineHandle != null)
                            {
                                // Handle rectangles for the table lines are computed before the
                                // drag starts.
                                _drawTable.ComputeTableLineHandleRect();
                                selectMode = SelectionMode.CellSize;
                            }
                            // Cell selection is cleared whether or not a line was hit.
                            _drawTable.ClearCellSelection();
                        }
                        else
                        {
                            foreach (KeyValuePair<string, TableCell> cell in _drawTable.Cells)
                            {
                                TableCell tc = cell.Value;
                                if (tc.Selected)
                                {
                                    isSelectCell = true;
                                }
                                // For a merged cell, any selected merged cell of the table counts,
                                // not only the one this cell belongs to.
                                if (tc.IsMerged && _drawTable.MergedCells != null)
                                {
                                    foreach (MergedCell mg in _drawTable.MergedCells)
                                    {
                                        if (mg.Selected)
                                        {
                                            isSelectCell = true;
                                        }
                                    }
                                }
                            }
                            _drawTable.ClearTableSelection();
                        }
                    }
                }
            }
            // With no resize or line drag, the press looks for a body hit (HitTest returning 0) on
            // an unlocked object.
            DrawObject hitItem = null;
            // See if clicked over an object
            if (selectMode == SelectionMode.None)
            {
                int itemCnt = _drawArea.TheLayers[activeLayer].Graphics.Count;
                // 点选
                if (hitItem == null)
                {
                    // Loop through items from end to beginning so we select the one on top
                    for (int cnt = itemCnt - 1; cnt >= 0; cnt--)
                    {
                        DrawObject item = _drawArea.TheLayers[activeLayer].Graphics[cnt];
                        if (!item.Locked && item.HitTest(mousePoint) == 0)
                        {
                            hitItem = _drawArea.TheLayers[activeLayer].Graphics[cnt];
                            break;
                        }
                    }
                }
                else
                {
                    if (hitItem.HitTest(mousePoint) == 0)
                    {
                        // Still over the last item selected, no action necessary
                    }
                    else
                    {
                        // Moved off of old item
                        hitItem.Selected = false;		// Remove selection in case another is picked
                        hitItem = null;
                    }
                }
                if (hitItem != null)
                {
                    // A body hit moves the selection.
                    selectMode = SelectionMode.Move;
                    // Control key keeps the current selection
                    if ((Control.ModifierKeys & Keys.Control) == 0 &&
                        !hitItem.Selected)
                    {
                        _drawArea.TheLayers[activeLayer].Graphics.UnselectAll();
                    }
                    // A newly selected object sets isFirstTableSelected to false, so the same
                    // click cannot also toggle a table cell on release.
                    if (!hitItem.Selected)
                    {
                        isFirstTableSelected = false;
                        hitItem.Selected = true;
                        _drawArea.DispatchItemSelectedChangedEvent();
                    }
                    else
                    {
                        isFirstTableSelected = true;
                    }
                    // Snapshot taken before any movement, as the before-state for undo.
                    commandChangeState = new CommandChangeState(_drawArea.TheLayers);
                    _drawArea.Cursor = Cursors.SizeAll;
                }
            }
            // Nothing was hit, so a rubber-band selection starts from the press point.
            if (selectMode == SelectionMode.None)
            {
                // Control key keeps the current selection
                if ((Control.ModifierKeys & Keys.Control) == 0)
                {
                    _drawArea.TheLayers[activeLayer].Graphics.UnselectAll();
                    _drawArea.MultiSelectBounds = null;
                    _drawArea.DispatchItemSelectedChangedEvent();
                }
                // Initiate the Net Selection
                if (hitItem == null)
                {
                    _drawArea.DrawItemSelectedChangedEvent();
                }
                selectMode = SelectionMode.NetSelection;
                _drawArea.DrawNetRectangle = true;
                _drawArea.MultiSelectBounds = null;
            }
            // Tells the draw area that a move begins with zero offset.
            _drawArea.OnObjectMoving(true, 0, 0, new Point());
            lastPoint.X = mousePoint.X;
            lastPoint.Y = mousePoint.Y;
            startPoint.X = mousePoint.X;
            startPoint.Y = mousePoint.Y;
            _drawArea.Capture = true;
            // Zero-size rectangle at the press point, so the net starts from nothing.
            _drawArea.NetRectangle = DrawHelper.GetNormalizedRectangle(startPoint, lastPoint);
            _drawArea.Refresh();
            // Guide lists are emptied on each press that gets this far, and refilled only when
            // exactly one object is selected.
            GdiHelper.AlignLeft.Clear();
            GdiHelper.AlignMiddle.Clear();
            GdiHelper.AlignRight.Clear();
            GdiHelper.AlignTop.Clear();
            GdiHelper.AlignCenter.Clear();
            GdiHelper.AlignBottom.Clear();
            GdiHelper.AutoAlignX = 0f;
            GdiHelper.AutoAlignY = 0f;
            GdiHelper.DrawLocationLine = false;
            // For a single selection the guides are the paper's left, middle, right, top, center
            // and bottom lines; e.g. paper left 50 and width 500 give a middle guide at 300.
            if (_drawArea.SelectionObjects.Count == 1)
            {
                var paperBounds = _drawArea.PaperAvailableBounds;
                // Other unselected objects, skipping decorative frames; their outer edges are
                // added only when there are between 2 and 99 of them.
                var dos = _drawArea.TheLayers[activeLayer].Graphics.Items.Where(
                                g => !g.Selected && !(g is DrawDecorativeFrame));
                GdiHelper.AlignLeft.Add(paperBounds.Left);
                GdiHelper.AlignMiddle.Add(paperBounds.Left + paperBounds.Width / 2);
                GdiHelper.AlignRight.Add(paperBounds.Right);
                GdiHelper.AlignTop.Add(paperBounds.Top);
                GdiHelper.AlignCenter.Add(paperBounds.Top + paperBounds.Height / 2);
                GdiHelper.AlignBottom.Add(paperBounds.Bottom);
                if (dos != null && dos.Count() > 1 && dos.Count() < 100)
                {
                    GdiHelper.AlignLeft.Add(dos.Min(a => a.Bounds.Left));
                    GdiHelper.AlignRight.Add(dos.Max(a => a.Bounds.Right));
                    GdiHelper.AlignTop.Add(dos.Min(a => a.Bounds.Top));
                    GdiHelper.AlignBottom.Add(dos.Max(a => a.Bounds.Bottom));
                }

            };
        }
        public override void OnMouseMove(MouseEventArgs e)
        {
            var mousePoint = _drawArea.BackTrackMouse(new Point(e.X, e.Y));
            int activeLayer = _drawArea.TheLayers.ActiveLayerIndex;
            // With no button held, only the cursor changes, to show what a press here would do;
            // the topmost hit decides.
            if (e.Button == MouseButtons.None)
            {
                Cursor cursor = null;
                int handle = _drawArea.HitTestRectangle(mousePoint, 8);
                // A handle of the group bounds takes precedence over any object under it.
                if (handle > 0)
                {
                    cursor = Cursors.SizeNWSE;
                    _drawArea.Cursor = cursor;
                }
                else
                {
                    if (_drawArea.TheLayers[activeLayer].Graphics != null)
                    {
                        for (int i = _drawArea.TheLayers[activeLayer].Graphics.Count - 1; i >= 0; i--)
                        {
                            DrawObject currentItem = _drawArea.TheLayers[activeLayer].Graphics[i];

                            handle = currentItem.HitTest(mousePoint);
                            // The body of an unlocked text gets the move cursor; other objects'
                            // bodies leave the cursor unset, and the scan goes on to lower
                            // objects.
                            if (currentItem is DrawText && handle == 0 && !currentItem.Locked)
                            {
                                cursor = Cursors.SizeAll;
                                break;
                            }
                            if (handle > 0)
                            {
                                cursor = currentItem.GetHandleCursor(handle);
                                break;
                            }
                            // In text mode, a table line under the mouse gets that line's drag
                            // cursor.
                            if (currentItem is DrawTable)
                            {
                                DrawTable drawTable = currentItem as DrawTable;
                                if (drawTable.DrawTextVisible)
                                {
                                    TableLine tableCellLineHandle = drawTable.TableLineHitTest(mousePoint);
                                    if (tableCellLineHandle != null)
                                    {
                                        cursor = drawTable.GetTableLineHandleCursor(tableCellLineHandle);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (cursor == null) cursor = Cursors.Default;
                    _drawArea.Cursor = cursor;
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                int dx = mousePoint.X - lastPoint.X;
                int dy = mousePoint.Y - lastPoint.Y;
                // Events with no movement since the last point are ignored, so they neither set
                // wasMove nor apply zero deltas.
                if (Math.Abs(dx) == 0 && Math.Abs(dy) == 0)  // wait for movement
                {
                    return;
                }
                lastPoint.X = mousePoint.X;
                lastPoint.Y = mousePoint.Y;
                // Past the early return the delta is nonzero, so the first real drag sets wasMove.
                if (!wasMove)
                {
                    if (Math.Abs(dx) > 0 || Math.Abs(dy) > 0)
                    {
                        wasMove = true;
                    }
                }
                if (selectMode == SelectionMode.Size)
                {
                    if (resizedObject != null)
                    {
                        // A single-object resize moves the grabbed handle to the absolute mouse
                        // point, and the Shift state is passed to the object.
                        resizedObject.MoveHandleTo(mousePoint, resizedObjectHandle, IsShiftKeyDown);
                        _drawArea.Invalidate();
                    }
                    // A group resize grows the inflated bounds by the delta; e.g. width 100 with
                    // dx=-120 becomes -20, and the preview copy is flipped to X-20 with width 20.
                    if (selectRectangle != Rectangle.Empty)
                    {
                        selectRectangle.Width = selectRectangle.Width + dx;
                        selectRectangle.Height = selectRectangle.Height + dy;
                        Rectangle rt = selectRectangle;
                        if (rt.Width < 0)
                        {
                            rt.X += rt.Width;
                            rt.Width = -rt.Width;
                        }
                        if (rt.Height < 0)
                        {
                            rt.Y += rt.Height;
                            rt.Height = -rt.Height;
                        }
                        // Each side of the preview is multiplied by ZoomScale, while
                        // selectRectangle itself stays in document units.
                        _drawArea.RealTimeMultiSelectBounds = new Rectangle(
                              (int)(rt.X * GdiHelper.ZoomScale),
                              (int)(rt.Y * GdiHelper.ZoomScale),
                              (int)(rt.Width * GdiHelper.ZoomScale),
                              (int)(rt.Height * GdiHelper.ZoomScale));
                        _drawArea.Invalidate();
                    }
                }
                if (selectMode == SelectionMode.CellSize)
                {
                    if (_drawTable != null)
                    {
                        // Drags the table line found on press to the mouse point.
                        _drawTable.MoveTableLineHandleTo(_tableCellLineHandle, mousePoint);
                        _drawArea.Invalidate();
                    }
                }
                // Move applies the incremental delta to each selected object.
                if (selectMode == SelectionMode.Move)
                {
                    GdiHelper.DrawLocationLine = true;
                    int itemCnt = _drawArea.TheLayers[activeLayer].Graphics.SelectionCount;
                    for (int cnt = 0; cnt < itemCnt; cnt++)
                    {
                        DrawObject item = _drawArea.TheLayers[activeLayer].Graphics.GetSelectedObject(cnt);
                        // Moving along an axis clears that axis' centered flag; a purely vertical
                        // drag keeps IsCenterX.
                        if (dx != 0)
                        {
                            item.IsCenterX = false;
                        }
                        if (dy != 0)
                        {
                            item.IsCenterY = false;
                        }
                        // With cells selected on press, the table stays put and the cell under the
                        // mouse is selected, along with its merged cell if one is found.
                        if (isSelectCell && item is DrawTable)
                        {
                            DrawTable drawTable = item as DrawTable;
                            TableCell tableCell = drawTable.GetInPointTableCell(_drawArea.BackTrackMouse(new Point(e.X, e.Y)));
                            if (tableCell != null)
                            {
                                tableCell.Selected = true;
                                if (tableCell.IsMerged)
                                {
                                    MergedCell mergedCell = _drawTable.GetMergedCellByUuid(tableCell.MergedCellUuid);
                                    if (mergedCell != null)
                                    {
                                        mergedCell.Selected = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // IsMove stays set until release, when it is cleared for each selected
                            // object.
                            item.IsMove = true;
                            item.Move(dx, dy);
                        }
                    }
                    // OnObjectMoving gets the delta and the mouse point only when objects really
                    // moved.
                    if (!isSelectCell)
                    {
                        _drawArea.OnObjectMoving(false, dx, dy, mousePoint);
                    }
                    _drawArea.Cursor = Cursors.SizeAll;
                    _drawArea.Refresh();
                }
                // The net is redrawn between the press point and the current point, normalized so
                // that dragging up or left also works.
                if (selectMode == SelectionMode.NetSelection)
                {
                    _drawArea.NetRectangle = DrawHelper.GetNormalizedRectangle(startPoint, lastPoint);
                    _drawArea.Invalidate();
                }
            }
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            int activeLayer = _drawArea.TheLayers.ActiveLayerIndex;
            // A cell selection made by dragging is reported before the state below is changed.
            if (isSelectCell) _drawArea.DispatchTableCellSelectionChangedEvent();
            Point mousePoint = _drawArea.BackTrackMouse(e.Location);
            if (selectMode == SelectionMode.NetSelection)
            {
                // Objects inside the final net rectangle are selected, and the mode drops back to
                // None.
                _drawArea.NetRectangle = DrawHelper.GetNormalizedRectangle(startPoint, lastPoint);
                // Select all objects that are in the net rectangle
                _drawArea.TheLayers[activeLayer].Graphics.SelectInRectangle(_drawArea.NetRectangle);
                selectMode = SelectionMode.None;
                _drawArea.DispatchItemSelectedChangedEvent();
                _drawArea.DrawNetRectangle = false;
            }
            // A pending group resize is applied to the selected items, and the preview bounds are
            // cleared.
            if (selectRectangle != Rectangle.Empty)
            {
                _drawArea.ResizeAndZoomSelectedItems();
                _drawArea.RealTimeMultiSelectBounds = Rectangle.Empty;
                selectRectangle = Rectangle.Empty;
            }
            if (resizedObject != null)
            {
                // A text resized without keeping its ratio is set to fit its bounds, and to fit
                // its font size only when it wraps.
                if (resizedObject is DrawText)
                {
                    if (!((DrawText)resizedObject).RatioResize)
                    {
                        ((DrawText)resizedObject).FitBounds = true;
                        if (((DrawText)resizedObject).IsWordWrap)
                        {
                            ((DrawText)resizedObject).FitFontSize = true;
                        }
                        else
                        {
                            ((DrawText)resizedObject).FitFontSize = false;
                        }
                    }
                }
                // The resized object applies its changes before the selection pass below.
                resizedObject.ApplyChanged();
                if (resizedObject is DrawTagMark)
                {
                    _drawArea.Refresh();
                }
                resizedObject = null;
            }
            // The selection is copied to a list, so the loop below works on a fixed set.
            List<DrawObject> lstSelectChanged = _drawArea.TheLayers[activeLayer].Graphics.Selection.ToList();
            try
            {
                // IgnoreEvent stays set while objects are updated and is reset in finally whatever
                // the loop does.
                DrawObject.IgnoreEvent = true;
                foreach (DrawObject item in _drawArea.TheLayers[activeLayer].Graphics.Items)
                {
                    // After a click with no drag, unselected tables lose their cell selection.
                    if (item is DrawTable && !item.Selected && !wasMove)
                    {
                        DrawTable drawTable = (DrawTable)item;
                        drawTable.ClearTableSelection();
                        isSelectCell = false;
                    }
                }
                for (int cnt = 0; cnt < lstSelectChanged.Count; cnt++)
                {
                    DrawObject doj = lstSelectChanged[cnt];
                    doj.IsMove = false;
                    doj.ApplyChanged();
                    // After a cable port changes, its cells are rebuilt and each text linked by
                    // cell key is moved to its cell's top-left. The loop then goes on with the
                    // next selected object.
                    if (doj is DrawCablePort)
                    {
                        DrawCablePort drawCablePort = (DrawCablePort)doj;
                        drawCablePort.BuildCells();
                        foreach (CableCell cc in drawCablePort.CableCells)
                        {
                            DrawObject drawObject = _drawArea.GetDrawObjectByCellKey(cc.Key);
                            if (drawObject != null)
                            {
                                drawObject.MoveTo(cc.Bounds.X, cc.Bounds.Y);
                                drawObject.ApplyChanged();
                            }
                        }
                        continue;
                    }
                    // A click with no movement on a table that was already selected and not in
                    // text mode toggles the cell under the mouse and its merged cell; the toggle
                    // runs after ClearTableSelection.
                    if (doj is DrawTable && !wasMove && isFirstTableSelected && _drawTable != null && !_drawTable.DrawTextVisible)
                    {
                        DrawTable drawTable = (DrawTable)doj;
                        drawTable.ClearTableSelection();
                        TableCell tableCell = drawTable.GetInPointTableCell(mousePoint);
                        if (tableCell != null)
                        {
                            tableCell.Selected = !tableCell.Selected;
                            if (tableCell.IsMerged)
                            {
                                MergedCell mergedCell = _drawTable.GetMergedCellByUuid(tableCell.MergedCellUuid);
                                if (mergedCell != null)
                                {
                                    mergedCell.Selected = !mergedCell.Selected;
                                }
                            }
                        }
                    }
                    // NetSelection was set to None above, so it also resets the moving state here;
                    // Move and CellSize do not.
                    if (selectMode == SelectionMode.None || selectMode == SelectionMode.Size)
                    {
                        _drawArea.OnObjectMoving(true, 0, 0, new Point());
                    };
                }
            }
            catch
            {
            }
            finally
            {
                DrawObject.IgnoreEvent = false;
            }
            // The tracker is drawn only when more than one object was selected at release.
            GdiHelper.DrawTracker = lstSelectChanged.Count > 1;
            _drawArea.Capture = false;
            _drawArea.Refresh();
            // An undo entry is added only when something moved; a click without dragging leaves
            // the history unchanged.
            if (commandChangeState != null && wasMove)
            {
                commandChangeState.NewState(_drawArea.TheLayers);
                _drawArea.AddCommandToHistory(commandChangeState);
                commandChangeState = null;
            }
            lastPoint = _drawArea.BackTrackMouse(e.Location);
        }

        public override void OnDoubleClick(EventArgs e)
        {
            // The click location is read from the mouse arguments below.
            System.Diagnostics.Debug.Assert(e is MouseEventArgs);
            // Escape runs first, so the selected objects leave their current action and the mode
            // is reset before the hit test.
            Escape();
            Point hitPoint = _drawArea.BackTrackMouse((e as MouseEventArgs).Location);
            // Only the first hit object is used.
            List<DrawObject> hitItems = _drawArea.HitTest(hitPoint, true);
            if (hitItems.Count > 0)
            {
                DrawObject drawObject = hitItems[0];
                // Only a horizontal, unrotated plain text with IsBdExcel false switches to the
                // text tool, which then gets a left click at the same point.
                if (drawObject.GetType() == typeof(DrawText) && drawObject.IsBdExcel == false && (drawObject as DrawText).Direction == DrawText.TextDirections.Horizontal && (drawObject as DrawText).RotationAngle == RotationAngle.Angle_0)
                {
                    _drawArea.ActiveTool = _drawArea.ToolText;
                    DrawText drawText = drawObject as DrawText;
                    MouseEventArgs mouseEventArgs = new MouseEventArgs(MouseButtons.Left, 1, (e as MouseEventArgs).Location.X, (e as MouseEventArgs).Location.Y, 0);
                    // The input language is set to the culture named here before the text tool
                    // takes the click.
                    InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo("ja-jp"));
                    _drawArea.ActiveTool.OnMouseDown(mouseEventArgs);
                    // A cell-linked text that entered editing gets its caret after its last
                    // character.
                    if (!string.IsNullOrEmpty(drawText.CellKey) && drawText.InEdit)
                    {
                        drawText.BlinkCursorPos.CharIndex = drawText.Text.Length;
                    }
                }
                else if (drawObject.GetType() == typeof(DrawTable))
                {
                    // A table also switches to the text tool and receives the same left click.
                    _drawArea.ActiveTool = _drawArea.ToolText;
                    MouseEventArgs mouseEventArgs = new MouseEventArgs(MouseButtons.Left, 1, (e as MouseEventArgs).Location.X, (e as MouseEventArgs).Location.Y, 0);
                    InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo("ja-jp"));
                    _drawArea.ActiveTool.OnMouseDown(mouseEventArgs);
                }
                else if (hitItems[0].GetType() == typeof(DrawCablePort))
                {
                    // On a cable port cell that has no linked text yet, a text fitting the cell is
                    // created and keyed to it; it shows the cell text or, when that is empty, the
                    // 1-based column number, e.g. ColNum 2 gives "3".
                    CableCell cableCell = (hitItems[0] as DrawCablePort).GetInPointCell(new Point(hitPoint.X, hitPoint.Y));
                    if (cableCell != null)
                    {
                        if (_drawArea.GetDrawObjectByCellKey(cableCell.Key) == null)
                        {
                            Rectangle rectangle = new Rectangle(cableCell.Bounds.X, cableCell.Bounds.Y, cableCell.Bounds.Width, cableCell.Bounds.Height);
                            var dw = _drawArea.AddNewDrawText(rectangle, !string.IsNullOrEmpty(cableCell.Text) ? cableCell.Text : (cableCell.ColNum + 1).ToString(), "", false);
                            dw.FitBounds = true;
                            dw.FitFontSize = true;
                            dw.IsCell = true;
                            dw.CellKey = cableCell.Key;
                        }
                    }

                }
                else
                {
                    // Any other object raises the draw area's double-click event.
                    _drawArea.DispatchItemDoubleClick(drawObject);
                }
            }
        }

        /// <summary>
        /// Cancels per-object actions on the selected items and drops the mode; the other drag
        /// fields stay as they are until the next press.
        /// </summary>
        public override void Escape()
        {
            int activeLayer = _drawArea.TheLayers.ActiveLayerIndex;
            foreach (DrawObject item in _drawArea.TheLayers[activeLayer].Graphics.Selection)
            {
                item.Escape();
            }
            selectMode = SelectionMode.None;
        }
    }
}
