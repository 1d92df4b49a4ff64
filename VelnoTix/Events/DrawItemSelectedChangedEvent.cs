/*
 * Signals a change in which DrawObject is selected, reusing DrawEvent's payload.
 */
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.Events
{
    public class DrawItemSelectedChangedEvent : DrawEvent
    {

        public DrawItemSelectedChangedEvent(DrawObject drawObject) : base(drawObject)
        {
        }
    }
}
