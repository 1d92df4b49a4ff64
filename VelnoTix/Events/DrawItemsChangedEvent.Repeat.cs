/*
 * Drawing-object event kind that subscribers tell apart from selection changes only by type.
 */
using Vellevia.EventBus.Events;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.Events
{
    public class DrawItemsChangedEvent:DrawEvent
    {
        public DrawItemsChangedEvent(DrawObject drawObject)
            : base(drawObject)
        {
        }
    }
}
