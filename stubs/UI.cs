// A plain stand-in for the Unity engine's UI and event system: the members the scripts use.

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Text()
        {
        }
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Image()
        {
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
        public PointerEventData()
        {
        }
    }
}
