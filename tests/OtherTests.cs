/*
 * Checks an ads test screen and a few UI extension components after loading level 5. Each test
 * drives the scene by taps or by calling event handlers directly, then asserts on the text the
 * game printed or on component state.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;

public class OtherTests
{
	[Fact]
	public void J24_AdsTestScreen()
	{
		Game.Load(5);
		// Each tap should add one line to Game.Printed, in tap order, after the banner line that
		// appears on load.
		Game.Tap("\"Admob Interstial\"");
		Game.Tap("\"leadbolt\"");
		Game.Tap("\"hyzape\"");
		Assert.Equal("ad banner shown\nad admob interstitial\nad leadbolt interstitial\nad heyzap interstitial\n", Game.Printed);
	}

	[Fact]
	public void J25_UiExtensions()
	{
		Game.Load(5);
		var item = new GameObject("Tooltip", typeof(BoundTooltipItem)).GetComponent<BoundTooltipItem>();
		// The child Text object gives the item somewhere to show the trigger's text, which is
		// checked through TooltipText below.
		new GameObject("Text", typeof(Text)).transform.parent = item.transform;
		item.ToolTipOffset = new Vector3(1, 2, 0);
		var trigger = new GameObject("Trigger", typeof(BoundTooltipTrigger)).GetComponent<BoundTooltipTrigger>();
		trigger.text = "tip";
		trigger.transform.position = new Vector3(50, 60, 0);
		Player.Frame();
		Assert.False(item.IsActive);
		trigger.OnPointerEnter(new PointerEventData { position = new Vector2(10, 20) });
		Assert.True(item.IsActive);
		Assert.Equal("tip", item.TooltipText.text);
		// Pointer entry places the item at the pointer position plus ToolTipOffset: (10,20,0) +
		// (1,2,0) = (11,22,0).
		Assert.Equal(new Vector3(11, 22, 0), item.transform.position);
		trigger.OnPointerExit(null);
		Assert.False(item.IsActive);
		trigger.OnSelect(null);
		// Selection uses the trigger's own position instead of a pointer: (50,60,0) + (1,2,0) =
		// (51,62,0).
		Assert.Equal(new Vector3(51, 62, 0), item.transform.position);
		Assert.True(item.IsActive);
		trigger.OnDeselect(null);
		Assert.False(item.IsActive);

		// Adding an Accordion should bring its layout, fitter and toggle group components with it,
		// and default to an instant transition lasting 0.3.
		var accordion = new GameObject("Accordion").AddComponent<Accordion>();
		Assert.NotNull(accordion.GetComponent<VerticalLayoutGroup>());
		Assert.NotNull(accordion.GetComponent<ContentSizeFitter>());
		Assert.NotNull(accordion.GetComponent<ToggleGroup>());
		Assert.Equal(Accordion.Transition.Instant, accordion.transition);
		Assert.Equal(0.3f, accordion.transitionDuration);
	}
}
