// Stand-in for Unity's uGUI (UnityEngine.UI) and its event system (UnityEngine.EventSystems):
// the components and handler interfaces that the game calls. Nothing is drawn.

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}

	public class Text : MonoBehaviour
	{
		public string text;
	}

	public class ScrollRect : MonoBehaviour
	{
		public RectTransform content;
		public float horizontalNormalizedPosition;
	}

	public class VerticalLayoutGroup : MonoBehaviour { }
	public class ContentSizeFitter : MonoBehaviour { }
	public class ToggleGroup : MonoBehaviour { }
}

namespace UnityEngine.EventSystems
{
	public class BaseEventData { }

	public class PointerEventData : BaseEventData
	{
		public Vector2 position;
	}

	public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
	public interface ISelectHandler { void OnSelect(BaseEventData eventData); }
	public interface IDeselectHandler { void OnDeselect(BaseEventData eventData); }
}
