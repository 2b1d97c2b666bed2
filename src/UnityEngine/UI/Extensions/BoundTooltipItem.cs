/*
 * Shows and hides one tooltip object and exposes it through a static accessor so triggers can
 * reach it. Awake registers the instance, takes the first child Text if none is assigned, and then
 * hides the object. ShowTooltip replaces the text only when it differs, moves the object to the
 * given position plus the offset, and activates it.
 */
using UnityEngine;
using UnityEngine.UI;


namespace UnityEngine.UI.Extensions
{
	[AddComponentMenu("UI/Extensions/Bound Tooltip/Tooltip Item")]
	public class BoundTooltipItem : MonoBehaviour
	{
		public Text TooltipText;
		public Vector3 ToolTipOffset;

		public bool IsActive
		{
			get
			{
				return gameObject.activeSelf;
			}
		}

		private void Awake()
		{
			instance = this;

			// get the text element
			if (!TooltipText)
			{
				TooltipText = GetComponentInChildren<Text>();
			}

			// and turn the tooltip off
			HideTooltip();
		}

		public void ShowTooltip(string text, Vector3 pos)
		{
			if (TooltipText.text != text)
				TooltipText.text = text;

			transform.position = pos + ToolTipOffset;

			gameObject.SetActive(true);
		}

		public void HideTooltip()
		{
			gameObject.SetActive(false);
		}

		private static BoundTooltipItem instance;

		public static BoundTooltipItem Instance
		{
			get
			{
				// If Awake has not yet stored an instance, this falls back to a scene search.
				if (instance == null)
				{
					instance = FindObjectOfType(typeof(BoundTooltipItem)) as BoundTooltipItem;
				}

				return instance;
			}
		}
	}
}
