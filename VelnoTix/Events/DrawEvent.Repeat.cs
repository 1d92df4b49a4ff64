/*
 * Base event carrying one drawing object; the selection-changed and items-changed events derive
 * from it and hand their object to this constructor.
 */
using Vellevia.EventBus.Events;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.Events
{
    public class DrawEvent : EventBase 
    {
        private DrawObject _drawObject;

        public DrawEvent(DrawObject drawObject)
        {
            _drawObject = drawObject;
        }

        public DrawObject DrawObject
        {
            get { return _drawObject; }
            set { _drawObject = value; }
        }
    }
}
