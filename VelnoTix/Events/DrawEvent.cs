/*
 * Base bus event carrying one DrawObject; subclasses only change the event type, and the setter
 * lets handlers swap the object.
 */
using Vellevia.EventBus.Events;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.Events
{
    public class DrawEvent : EventBase
    {
        DrawObject _drawObject;

        public DrawEvent(DrawObject drawObject)
        {
            _drawObject = drawObject;
        }

        public DrawObject DrawObject
        {
            get => _drawObject;
            set => _drawObject = value;
        }
    }
}
