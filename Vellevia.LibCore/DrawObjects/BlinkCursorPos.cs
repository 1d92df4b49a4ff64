/*
 * Tracks a text cursor's character index and which side of that character it sits on.
 * PositionChanged is raised whenever either value actually changes.
 */
using System;
using Newtonsoft.Json;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 文本光标位置：所在字符序号，以及在该字符之前或之后
    /// </summary>
    public class BlinkCursorPos
    {
        public delegate void PositionChangedHandle(object sender, EventArgs e);
        public event PositionChangedHandle PositionChanged;

        private int _charIndex = 0;
        private PosType _posType = PosType.Before;

        /// <summary>
        /// 字符序号
        /// </summary>
        public int CharIndex
        {
            get { return _charIndex; }
            set
            {
                // Assigning the current value raises nothing, so listeners only hear about real
                // moves.
                if (_charIndex == value) return;
                _charIndex = value;
                PositionChanged?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// 在字符之前或之后
        /// </summary>
        public PosType PosType
        {
            get { return _posType; }
            set
            {
                if (_posType == value) return;
                _posType = value;
                PositionChanged?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// 复制位置，不复制事件订阅
        /// </summary>
        public BlinkCursorPos Clone()
        {
            // The fields are set directly, bypassing the setters, so building the copy raises no
            // PositionChanged event.
            return new BlinkCursorPos() { _charIndex = this._charIndex, _posType = this._posType };
        }
    }
}
