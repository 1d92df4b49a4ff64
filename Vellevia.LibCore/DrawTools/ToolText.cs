/*
 * Edits text objects on the draw area with mouse and keyboard. A click either starts resizing a
 * selected object whose handle was hit, enters edit mode on an existing DrawText, or creates a new
 * one. A left drag extends the character selection from an anchor caret, and mouse up applies a
 * pending resize. A 500 ms WinForms timer toggles the caret, and every caret move restarts it.
 * When another kind of tool takes over, editing closes and the change is pushed to history, or the
 * latest entry is dropped, and an Excel-bound text is written back to the shared data table.
 * _drawText and commandChangeState carry the edit session across calls.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Vellevia.LibCore.Properties;
using Vellevia.LibCore.DrawObjects;
using System.Drawing;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Commands;
using System.Threading;
using Vellevia.LibCore.CloudModels;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace Vellevia.LibCore.DrawTools
{
    public class ToolText : ToolObject
    {
        /// <summary>
        /// Static, so the resource is loaded once and the cursor is shared by every ToolText.
        /// </summary>
        private static Cursor CrsIBeamVertical = new Cursor(new MemoryStream(Properties.Resources.IbeamVertical));
        /// <summary>
        /// A System.Windows.Forms timer, so Tick runs on the UI thread and can invalidate the draw
        /// area directly.
        /// </summary>
        protected System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Set when a click created a new text; while true, left drags do not select. It is cleared
        /// only by a click on an existing editable text.
        /// </summary>
        private bool _createNewText = false;
        protected DrawText _drawText;

        /// <summary>
        /// Fixed end of a selection; it is set on a click without Shift or by OnShiftKeyDown and
        /// passed first to NetSelectText.
        /// </summary>
        private BlinkCursorPos _startBlinkCursorPos;
        private BlinkCursorPos _lastBlinkCursorPos;
        /// <summary>
        /// Back-tracked press and drag points, also passed to the parent's NetSelect during a drag.
        /// </summary>
        private Point _startPoint = new Point(0, 0);
        private Point _lastPoint = new Point(0, 0);
        protected Cursor _defaultCursor = Cursors.IBeam;

        /// <summary>
        /// Object whose handle was hit on mouse down, with the handle number from HitTest; it is
        /// cleared on mouse up after ApplyChanged.
        /// </summary>
        DrawObject resizedObject = null;
        int resizedObjectHandle;

        private SelectionMode selectMode = SelectionMode.None;
        private enum SelectionMode { None, Move, Size };
        private bool _isVertical = false;
        /// <summary>
        /// Layer snapshot taken when editing starts on a text with more than one character or a
        /// parent. It is completed with NewState and pushed to history when the click moves to
        /// another text or the tool ends.
        /// </summary>
        private CommandChangeState commandChangeState = null;
        #region Property:DrawText
        /// <summary>
        ///
        /// </summary>
        public DrawText DrawText
        {
            get { return _drawText; }
            set { _drawText = value; }
        }
        #endregion

        #region Property:IsVertical
        /// <summary>
        ///
        /// </summary>
        public bool IsVertical
        {
            get
            {
                return _isVertical;
            }
            set
            {
                // Changes only _defaultCursor, not Cursor; GetCursor returns the new default on
                // the next buttonless mouse move.
                _isVertical = value;
                if (_isVertical)
                {
                    _defaultCursor = CrsIBeamVertical;
                }
                else
                {
                    _defaultCursor = Cursors.IBeam;
                }
            }
        }
        #endregion

        #region Constructor:ToolText(DrawArea drawArea)
        /// <summary>
        ///
        /// </summary>
        /// <param name="drawArea"></param>
        public ToolText(DrawArea drawArea) : base(drawArea)
        {
            // IsVertical cannot have been set yet, so this is always the horizontal I-beam.
            this.Cursor = _defaultCursor;
            // The caret toggles every 500 ms.
            _timer.Interval = 500;
            _timer.Tick += new EventHandler(Timer_Tick);
        }
        #endregion

        #region Private Method
        /// <summary>
        ///
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Ticks while no text is being edited do nothing.
            if (DrawText == null) return;
            _drawText.ToggleCursorState();
            _drawArea.Invalidate();
        }
        #endregion


        #region Method:OnMouseDown(MouseEventArgs e)
        /// <summary>
        ///
        /// </summary>
        /// <param name="e"></param>
        public override void OnMouseDown(MouseEventArgs e)
        {
            // Every mouse handler returns early while the tool is inactive.
            if (!IsActive) return;
            selectMode = SelectionMode.None;
            Point p = _drawArea.BackTrackMouse(new Point(e.X, e.Y));
            int selectCount = _drawArea.ActiveLayer.Graphics.SelectionCount;
            // Resize takes priority: when a selected object reports a handle (HitTest above 0),
            // the click starts a resize and no text editing happens, whatever button was pressed.
            for (int i = 0; i < selectCount; i++)
            {
                DrawObject graph = _drawArea.ActiveLayer.Graphics.GetSelectedObject(i);
                int h = graph.HitTest(p);
                if (h > 0)
                {
                    selectMode = SelectionMode.Size;
                    resizedObject = graph;
                    resizedObjectHandle = h;
                    _drawArea.ActiveLayer.Graphics.UnselectAll();
                    graph.Selected = true;
                    return;
                }
            }
            //只响应左键 防止右键菜单时 触发此响应

            if (e.Button == MouseButtons.Left)
            {
                // Can return null when no DrawText is under the point.
                DrawText drawText = (DrawText)_drawArea.HitTest(p, typeof(DrawText));
                // Clicking empty space or a different text closes the previous edit: it leaves
                // edit mode, reselects its parent, updates text history if the text is non-empty,
                // and pushes any pending snapshot.
                if (_drawText != null && !_drawText.Equals(drawText))
                {
                    _drawText.InEdit = false;
                    if (_drawText.Parent != null)
                    {
                        _drawText.Parent.Selected = true;
                    }
                    if (_drawText.Text.Length > 0)
                    {
                        _drawArea.UpateDrawTextHistory(_drawText);
                    }
                    if (this.commandChangeState != null)
                    {
                        commandChangeState.NewState(_drawArea.TheLayers);
                        _drawArea.AddCommandToHistory(commandChangeState);
                        commandChangeState = null;
                    }
                }
                _drawText = drawText;
                // For a missing, read-only or Excel-bound text, the hit test runs again; a found
                // text becomes _drawText, otherwise a new text is created.
                if (drawText == null || drawText.Readonly || drawText.IsBdExcel)
                {
                    drawText = (DrawText)_drawArea.HitTest(p, typeof(DrawText));
                    if (drawText != null)
                    {
                        _drawText = drawText;
                    }
                    else
                    {
                        _createNewText = true;
                        // On an empty draw area the first text goes one DPI in from the left edge
                        // of the paper. If the paper height divided by DPI exceeds 18, the offset
                        // from the top is one DPI. Otherwise the text is centred vertically: with
                        // a height of 1000, DPI 96 and a font height of 20, 1000/96 is about 10.4,
                        // so the offset is (1000 − 20) / 2 = 490.
                        if (this._drawArea.items.Count == 0)
                        {
                            SizeF fontMeasure = CommonUtil.MeasureString(CommonUtil.GetFont("",
                                                                   (float)_drawArea.DefaultFontFormat.FontSize.Value), "H");
                            int blank = this._drawArea.PaperAvailableBounds.Height / this._drawArea.DPI > 18 ? (int)this._drawArea.DPI : (int)(this._drawArea.PaperAvailableBounds.Height - fontMeasure.Height) / 2;
                            _drawText = _drawArea.AddNewDrawText(new Point(this._drawArea.PaperAvailableBounds.X + (int)this._drawArea.DPI, this._drawArea.PaperAvailableBounds.Y + blank), IsVertical);
                        }
                        else
                        {
                            _drawText = _drawArea.AddNewDrawText(p, IsVertical);
                        }
                    }
                }
                else
                {
                    // An Excel-bound text returns here with _drawText already pointing at it, but
                    // without edit mode or the caret being set.
                    if (_drawText.IsBdExcel)
                    {
                        return;
                    }
                    _createNewText = false;
                    _startPoint = p;
                    // Puts the caret at the character position nearest the click.
                    _drawText.SetBlinkCursorPos(_startPoint, true);
                    // With Shift held, the selection runs from the stored anchor to the new caret;
                    // otherwise the new caret becomes the anchor.
                    if (IsShiftKeyDown)
                    {
                        _drawText.NetSelectText(_startBlinkCursorPos, _drawText.BlinkCursorPos);
                        _drawArea.Invalidate();
                    }
                    else
                        _startBlinkCursorPos = _drawText.BlinkCursorPos;

                    // A table cell's orientation is switched to match IsVertical, and its
                    // character layout is rebuilt.
                    if (_drawText.IsCell)
                    {
                        if (_drawText.Orientation == Orientation.Horizontal && IsVertical)
                        {
                            _drawText.Orientation = Orientation.Vertical;
                            _drawText.BuildCharacterAttributes(false);
                        }
                        else if (_drawText.Orientation == Orientation.Vertical && !IsVertical)
                        {
                            _drawText.Orientation = Orientation.Horizontal;
                            _drawText.BuildCharacterAttributes(false);
                        }
                    }
                }
                // Subscribed on every left click and removed in OnMouseUp with an equal delegate;
                // C# delegate removal matches by target and method, so one subscription is removed
                // each time.
                _drawText.TextSelectionChanged += new DrawText.TextSelectionChangedHandle(DrawText_TextSelectionChanged);

                if (!IsShiftKeyDown) _drawText.ClearTextSelection();

                // Only one snapshot is pending at a time. InEdit is cleared before it is taken and
                // set back to true a few lines below.
                if ((_drawText.Text.Length > 1 || _drawText.Parent != null) && commandChangeState == null)
                {
                    _drawText.InEdit = false;
                    commandChangeState = new CommandChangeState(_drawArea.TheLayers);
                }
                _drawArea.ActiveLayer.Graphics.UnselectAll();
                _drawText.InEdit = true;
                if (_drawText.Parent == null)
                {
                    _drawText.Selected = true;
                }
                else
                {
                    _drawText.Parent.Selected = true;
                }
                // Restarts the blink so the caret shows right away at its new place.
                ResetCursorStateTimer();
            }
        }
        #endregion

        /// <summary>
        /// ResetCursorState shows the caret, and Stop followed by Start restarts the countdown, so
        /// the next toggle is a full 500 ms away.
        /// </summary>
        private void ResetCursorStateTimer()
        {
            _drawText.ResetCursorState();
            _timer.Stop();
            _timer.Start();
        }
        #region Method:OnMouseMove(MouseEventArgs e)
        /// <summary>
        ///
        /// </summary>
        /// <param name="e"></param>
        public override void OnMouseMove(MouseEventArgs e)
        {
            if (!IsActive) return;

            Point curPosition = _drawArea.BackTrackMouse(new Point(e.X, e.Y));


            // A resize drag moves the hit handle and skips text selection. After mouse up clears
            // resizedObject, selectMode stays Size until the next mouse down, so later moves fall
            // through to the code below.
            if (selectMode == SelectionMode.Size)
            {
                if (resizedObject != null)
                {
                    resizedObject.MoveHandleTo(curPosition, resizedObjectHandle, false);
                    _drawArea.Refresh();
                    return;
                }
            }

            // With no button pressed, only the cursor is updated: the first active-layer object
            // with a handle under the pointer supplies a resize cursor, otherwise GetCursor
            // chooses an I-beam.
            if (e.Button == MouseButtons.None)
            {
                Cursor resizeCursor = null;
                if (_drawArea.ActiveLayer.Graphics != null)
                {
                    for (int i = 0; i < _drawArea.ActiveLayer.Graphics.Count; i++)
                    {
                        int handleNumber = _drawArea.ActiveLayer.Graphics[i].HitTest(curPosition);
                        if (handleNumber > 0)
                        {
                            resizeCursor = _drawArea.ActiveLayer.Graphics[i].GetHandleCursor(handleNumber);
                            break;
                        }
                    }
                }
                if (resizeCursor == null)
                {
                    resizeCursor = GetCursor(curPosition);
                }
                _drawArea.Cursor = resizeCursor;
            }

            else if (e.Button == MouseButtons.Left)
            {
                // A drag that started by creating a new text does not select anything.
                if (_createNewText) return;

                // The caret follows the pointer, and the selection spans from the anchor to the
                // caret.
                _lastPoint = curPosition;

                _drawText.SetBlinkCursorPos(_lastPoint, true);
                ResetCursorStateTimer();

                _lastBlinkCursorPos = _drawText.BlinkCursorPos;

                _drawText.NetSelectText(_startBlinkCursorPos, _lastBlinkCursorPos);

                // For text inside a parent, the parent also selects by raw points; only this
                // branch invalidates the area here.
                if (_drawText.Parent != null)
                {
                    _drawText.Parent.NetSelect(_startPoint, _lastPoint);
                    _drawArea.Invalidate();
                }
            }
        }
        #endregion

        /// <summary>
        ///
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        private Cursor GetCursor(Point pt)
        {
            // Returns the default cursor unless the pointer is inside the text being edited.
            // Inside it, a horizontal I-beam is used when rotation and orientation agree. For
            // example, horizontal text at 0 or 180 degrees gets the normal I-beam, while
            // horizontal text at 90 degrees gets the vertical one. Any other rotation value keeps
            // the normal I-beam.
            if (_drawText == null)
                return _defaultCursor;
            if (!_drawText.Bounds.Contains((PointF)pt))
                return _defaultCursor;

            bool isIbeamOrientation = true;
            switch (_drawText.RotationAngle)
            {
                case RotationAngle.Angle_0:
                case RotationAngle.Angle_180:
                    isIbeamOrientation = _drawText.Orientation == Orientation.Horizontal;
                    break;
                case RotationAngle.Angle_90:
                case RotationAngle.Angle_270:
                    isIbeamOrientation = _drawText.Orientation == Orientation.Vertical;
                    break;
            }

            return isIbeamOrientation ? Cursors.IBeam : CrsIBeamVertical;
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns></returns>
        public Point? GetBinkCursorPosition()
        {
            // Null while no text is being edited.
            if (_drawText == null) return null;
            return _drawText.BlinkCursorPosition;
        }

        #region Method:OnMouseUp(MouseEventArgs e)
        /// <summary>
        ///
        /// </summary>
        /// <param name="e"></param>
        public override void OnMouseUp(MouseEventArgs e)
        {
            if (!IsActive) return;
            base.OnMouseUp(e);
            //如果是对象大小改变中
            if (resizedObject != null)
            {
                resizedObject.ApplyChanged();
                resizedObject = null;
            }

            _drawArea.Invalidate();
            if (_drawText != null)
                _drawText.TextSelectionChanged -= new DrawText.TextSelectionChangedHandle(DrawText_TextSelectionChanged);
        }
        #endregion

        public override void Active()
        {
            base.Active();
            // The blink runs while the tool is active and stops in End.
            _timer.Start();
        }

        #region Method:End(ToolBase nextTool)
        /// <summary>
        ///
        /// </summary>
        public override void End(ToolBase nextTool)
        {
            // Editing is closed only when the next tool is not a ToolText; switching to another
            // ToolText keeps the text in edit, although the timer still stops.
            base.End(nextTool);
            if (_drawText != null && !(nextTool is ToolText))
            {
                _drawText.InEdit = false;
                // A text with exactly one character and no parent drops the latest history entry
                // instead of adding one.
                if (_drawText.Text.Length == 1 && _drawText.Parent == null)//点下即弹起时 算作无操作，删除此次新建事件
                {
                    this._drawArea.RemoveLatestCmdHistory();
                }
                else
                {
                    // The pending snapshot is pushed when there is one; otherwise text history is
                    // updated.
                    if (commandChangeState != null)
                    {
                        commandChangeState.NewState(_drawArea.TheLayers);
                        _drawArea.AddCommandToHistory(commandChangeState);
                        commandChangeState = null;
                    }
                    else _drawArea.UpateDrawTextHistory(_drawText);

                    // An Excel-bound text writes back to the shared table at its row and first
                    // column index. A merged cell first strips a prefix made of the column's
                    // string form followed by 1. If that string is "A", the text "A1Total" stores
                    // "Total", and any text shorter than "A1" stores an empty string.
                    if (_drawText.IsBdExcel)
                    {
                        if (_drawText.IsMerge)
                        {
                            string preChar = ShareMemery.PrintExcel.ExcelData.Columns[_drawText.DataGridViewColumnIndexList[0]].ToString() + 1.ToString();
                            ShareMemery.PrintExcel.ExcelData.Rows[_drawText.RowIndex][_drawText.DataGridViewColumnIndexList[0]]
                                = _drawText.Text.Length >= preChar.Length ? _drawText.Text.Substring(preChar.Length, _drawText.Text.Length - preChar.Length) : string.Empty;
                        }
                        else
                            ShareMemery.PrintExcel.ExcelData.Rows[_drawText.RowIndex][_drawText.DataGridViewColumnIndexList[0]]
                                = _drawText.Text;
                    }
                }
                _drawArea.Invalidate();
            }
            _timer.Stop();
        }
        #endregion
        #region Private Method
        /// <summary>
        ///
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrawText_TextSelectionChanged(object sender, EventArgs e)
        {
            // Repaints whenever the edited text reports a selection change.
            _drawArea.Invalidate();
        }
        #endregion


        internal void HandleInputStr(string inputStr)
        {
            // Input is ignored unless a text is in edit mode.
            if (_drawText == null || !_drawText.InEdit) return;
            _drawText.HandleInputStr(inputStr);
            ResetCursorStateTimer();
            _drawArea.Invalidate();
        }

        /// <summary>
        /// When a forward selection exists (start before end), its start becomes the anchor;
        /// otherwise the current caret does. This assumes _drawText is set.
        /// </summary>
        internal override void OnShiftKeyDown()
        {
            if (_drawText.TextSelectStart < _drawText.TextSelectEnd)
            {
                _startBlinkCursorPos = _drawText.StartBlinkCursorPos.Clone();
            }
            else
            {
                _startBlinkCursorPos = _drawText.BlinkCursorPos.Clone();
            }
        }

        /// <summary>
        /// Moves the caret one line up. It starts from the caret's position, or from the top-left
        /// or top-right of its character box depending on PosType. It then probes half the caret
        /// height plus 2 away: a height of 20 and a box top of 100 probe y = 88, while vertical
        /// text moves right instead.
        /// </summary>
        internal void MoveBlinkPosUp()
        {
            if (!IsShiftKeyDown) _drawText.ClearTextSelection();

            Point pt = new Point(_drawText.BlinkCursorPosition.X, _drawText.BlinkCursorPosition.Y);
            BlinkCursorPos item = _drawText.BlinkCursorPos;
            if (item.CharIndex != -1)
            {
                RectangleF box = _drawText.CharacterAttributes[item.CharIndex].Bounds;
                pt = item.PosType == PosType.Before
                    ? new Point((int)box.Left, (int)box.Top)
                            : new Point((int)box.Right, (int)box.Top);
            }
            if (_drawText.Orientation == Orientation.Horizontal)
            {
                int offset = _drawText.GetBlinkCursorHeight();
                pt.Y -= offset / 2 + 2;
            }
            else
            {
                int offset = _drawText.GetBlinkCursorWidth();
                pt.X += offset / 2 + 2;
            }

            _drawText.SetBlinkCursorPos(pt, true);
            ResetCursorStateTimer();
            if (IsShiftKeyDown)
            {
                _drawText.NetSelectText(_startBlinkCursorPos, _drawText.BlinkCursorPos);
            }
            _drawArea.Invalidate();
        }

        /// <summary>
        /// Mirror of MoveBlinkPosUp. From the same box top of 100 and a height of 20, it probes y =
        /// 112; vertical text moves left. It calls SetBlinkCursorPos with false rather than true.
        /// </summary>
        internal void MoveBlinkPosDown()
        {
            if (!IsShiftKeyDown) _drawText.ClearTextSelection();

            // Subtracting an empty size leaves the position unchanged.
            Point pt = Point.Subtract(_drawText.BlinkCursorPosition, new Size(0, 0));
            BlinkCursorPos item = _drawText.BlinkCursorPos;
            if (item.CharIndex != -1)
            {
                RectangleF box = _drawText.CharacterAttributes[item.CharIndex].Bounds;
                pt = item.PosType == PosType.Before
                    ? new Point((int)box.Left, (int)box.Top)
                            : new Point((int)box.Right, (int)box.Top);
            }
            if (_drawText.Orientation == Orientation.Horizontal)
            {
                int offset = _drawText.GetBlinkCursorHeight();
                pt.Y += offset / 2 + 2;
            }
            else
            {
                int offset = _drawText.GetBlinkCursorWidth();
                pt.X -= offset / 2 + 2;
            }

            _drawText.SetBlinkCursorPos(pt, false);
            ResetCursorStateTimer();

            if (IsShiftKeyDown)
            {
                _drawText.NetSelectText(_startBlinkCursorPos, _drawText.BlinkCursorPos);
            }
            _drawArea.Invalidate();
        }

        /// <summary>
        /// Steps the caret back one character and stops at index 0, where nothing changes and the
        /// timer is not reset.
        /// </summary>
        internal void MoveBlinkPosLeft()
        {
            if (!IsShiftKeyDown) _drawText.ClearTextSelection();
            BlinkCursorPos item = _drawText.BlinkCursorPos;
            if (item.CharIndex > 0)
            {
                item.CharIndex--;
                ResetCursorStateTimer();
            }

            if (IsShiftKeyDown)
            {
                _drawText.NetSelectText(_startBlinkCursorPos, item);
            }
            _drawArea.Invalidate();
        }

        /// <summary>
        /// Steps forward until the last character index, Count − 1.
        /// </summary>
        internal void MoveBlinkPosRight()
        {
            if (!IsShiftKeyDown) _drawText.ClearTextSelection();
            BlinkCursorPos item = _drawText.BlinkCursorPos;
            if (item.CharIndex < _drawText.CharacterAttributes.Count - 1)
            {
                item.CharIndex++;
                ResetCursorStateTimer();
            }
            if (IsShiftKeyDown)
            {
                _drawText.NetSelectText(_startBlinkCursorPos, item);
            }
            _drawArea.Invalidate();
        }
        /// <summary>
        /// Selects from index 0 to Length − 1 and puts the caret on the last character; an empty
        /// text gives an end index of −1.
        /// </summary>
        internal void SelectAllText()
        {
            BlinkCursorPos start = new BlinkCursorPos();
            start.CharIndex = 0;
            BlinkCursorPos end = new BlinkCursorPos();
            end.CharIndex = _drawText.Text.Length - 1;
            this._drawText.BlinkCursorPos.CharIndex = end.CharIndex;
            _drawText.NetSelectText(start, end);
            _drawArea.Invalidate();
        }
        /// <summary>
        /// Only while a text is in edit mode are these keys handled, each with or without Shift,
        /// plus Delete and Ctrl+A. Other keys are then ignored rather than passed to the base.
        /// Delete is sent as the input string "\v".
        /// </summary>
        internal override void HandleCmdKey(Keys keyData)
        {
            if (DrawText != null && DrawText.InEdit)//只有在编辑状态下按键才有效
            {
                if (keyData == Keys.Delete)
                {
                    HandleInputStr("\v");
                }
                if (keyData.Equals(Keys.Up) || keyData.Equals(Keys.Shift | Keys.Up))
                {
                    MoveBlinkPosUp();
                }
                if (keyData.Equals(Keys.Down) || keyData.Equals(Keys.Shift | Keys.Down))
                {
                    MoveBlinkPosDown();
                }
                if (keyData.Equals(Keys.Left) || keyData.Equals(Keys.Shift | Keys.Left))
                {
                    MoveBlinkPosLeft();
                }
                if (keyData.Equals(Keys.Right) || keyData.Equals(Keys.Shift | Keys.Right))
                {
                    MoveBlinkPosRight();
                }
                if (keyData.Equals(Keys.Control | Keys.A))
                {
                    SelectAllText();
                }
            }
            else
            {
                base.HandleCmdKey(keyData);
            }
        }
    }
}
