/*
 * Event data holding the DrawText that an item-blink position change refers to; the constructor
 * sets it and the DrawText property can replace it.
 */
using System;
using Vellevia.LibCore.DrawObjects;
namespace Vellevia.LibCore.Events
{
    /// <summary>
    /// 添加变量的选中闪烁事件的参数类
    /// </summary>
    /// <inheritdoc />
    public class ItemBlinkPositionChangedEventArgs : EventArgs
    {
        private DrawText _drawText;

        public ItemBlinkPositionChangedEventArgs(DrawText drawText)
        {
            _drawText = drawText;
        }

        public DrawText DrawText { get=>_drawText; set=> _drawText=value; }
    }
}
