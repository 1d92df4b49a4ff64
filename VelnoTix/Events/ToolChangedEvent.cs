/*
 * Event carrying the tool that became active; the constructor writes the field directly, and the
 * property allows later reassignment.
 */
using Vellevia.LibCore.DrawTools;
using Vellevia.EventBus.Events;

namespace VelnoTix.Events
{
    public class ToolChangedEvent : EventBase
    {
        private ToolBase _activeTool;

        public ToolChangedEvent(ToolBase tool)
        {
            _activeTool = tool;
        }

        public ToolBase ActiveTool
        {
            get { return _activeTool; }
            set { _activeTool = value; }
        }
    }
}
