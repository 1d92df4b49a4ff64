/*
 * Signals a change to draw items, carrying the affected DrawObject through DrawEvent.
 */
using Vellevia.EventBus.Events;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.Events
{
    public class DrawItemsChangedEvent : DrawEvent
    {
        public DrawItemsChangedEvent(DrawObject drawObject) : base(drawObject)
        {
        }
    }
}
