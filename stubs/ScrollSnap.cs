// Stand-in for the UI Extensions library's ScrollSnap (it is not in this project's sources):
// the page that its ScrollRect's horizontal position is nearest to.
using System;

namespace UnityEngine.UI.Extensions
{
	[RequireComponent(typeof(ScrollRect))]
	public class ScrollSnap : MonoBehaviour
	{
		/// <summary>Reads the ScrollRect when called, so it also works while the view is hidden.</summary>
		public int CurrentPage()
		{
			ScrollRect scroll = GetComponent<ScrollRect>();
			int pages = scroll.content.childCount;
			return (int)Math.Round(scroll.horizontalNormalizedPosition * (pages - 1));
		}
	}
}
