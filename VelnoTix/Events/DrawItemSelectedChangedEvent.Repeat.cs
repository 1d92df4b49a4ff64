/*
 * Drawing-object event that adds no data; subscribers recognise it by its type.
 */
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.Events
{
    public class DrawItemSelectedChangedEvent : DrawEvent
    {
        public DrawItemSelectedChangedEvent(DrawObject drawObject) : base(drawObject) { }
    }
}
