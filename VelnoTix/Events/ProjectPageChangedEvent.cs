/*
 * Bus event announcing a project page change, carrying that page's PageVO, which handlers can
 * replace through the setter.
 */
using Vellevia.EventBus.Events;
using Vellevia.LibCore.Utils;

namespace VelnoTix.Events
{
    public class ProjectPageChangedEvent : EventBase
    {
        PageVO _pageVO;

        public ProjectPageChangedEvent(PageVO pageVO)
        {
            PageVO = pageVO;
        }

        public PageVO PageVO
        {
            get => _pageVO;
            set => _pageVO = value;
        }
    }
}
