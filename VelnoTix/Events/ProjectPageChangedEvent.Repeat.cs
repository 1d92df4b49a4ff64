/*
 * Event carrying the page value object of a project page change; the constructor assigns it
 * through the property setter.
 */
using Vellevia.LibCore.Utils;
using Vellevia.EventBus.Events;

namespace VelnoTix.Events
{
    public class ProjectPageChangedEvent : EventBase
    {
        private PageVO _pageVO;

        public ProjectPageChangedEvent(PageVO pageVO)
        {
            PageVO = pageVO;
        }

        public PageVO PageVO
        {
            get { return _pageVO; }
            set { _pageVO = value; }
        }
    }
}
