/*
 * Drives the main menu, level 0, as a player would. Each test loads it on chosen PlayerPrefs, taps
 * drawn buttons or runs host commands such as page, press, wait, back and pause, and then checks
 * prefs, drawn screen lines, which objects are found by name, and what was printed. Game.Load
 * resets the shared static state each time, so the tests depend on running one after another,
 * which Game.cs enforces by turning off parallel runs.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void J1_Start()
	{
		// With these prefs the menu shows 40 diamonds on start. The second load, with only
		// FirstTime at 1, must leave TotalDaimonds at 0.
		Game.Load(0, "ExperirnceLevel", 3, "3stage1", 1, "3stage2", 1, "2stage3", 1);
		Assert.Equal(40, Game.Pref("TotalDaimonds"));
		Assert.True(Game.Drawn("button playBtn"));
		Assert.True(Game.Drawn("label XPtextStyle \"3\""));
		// A screen line holds kind, style, quoted text and then the rect as [x y width height];
		// this pins where one full stage mark is drawn.
		Assert.True(Game.Drawn("texture stageFull \"\" [124 45 22 10]"));
		Game.Load(0, "FirstTime", 1);
		Assert.Equal(0, Game.Pref("TotalDaimonds"));
	}

	[Fact]
	public void J2_SoundButton()
	{
		Game.Load(0);
		Game.Tap("soundBtn");
		Assert.Equal(1, Game.Pref("soundOff"));
		Assert.Equal("Sound_off", Game.Find<CanvasButtons>().soundBtn.normal.background.name);
		Assert.Equal(0, AudioListener.volume);
		// The second tap must undo all three effects, so the button toggles rather than mutes for
		// good.
		Game.Tap("soundBtn");
		Assert.Equal(0, Game.Pref("soundOff"));
		Assert.Equal("Sound_on", Game.Find<CanvasButtons>().soundBtn.normal.background.name);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void J3_PlayButton()
	{
		Game.Load(0, "TotalCoins", 1234);
		Game.Tap("playBtn");
		Assert.True(Game.Shown("scrollViewMaps"));
		// The 40 diamonds come with fresh prefs, since Game.Load deletes all prefs first.
		Assert.True(Game.Drawn("label coinStyle \"1234\"") && Game.Drawn("label daimondStyle \"40\""));
		Assert.True(Game.Drawn("texture rightStyle") && !Game.Drawn("texture leftStyle"));
		// Map pages count from 0 (page 1 holds map 2 in J4_UnlockMap), so page 3 is the last one
		// and only the left arrow is left.
		Game.Run("page 3");
		Assert.True(Game.Drawn("texture leftStyle") && !Game.Drawn("texture rightStyle"));
	}

	[Fact]
	public void J4_UnlockMap()
	{
		Game.Load(0, "TotalCoins", 50000, "ExperirnceLevel", 7);
		Game.Tap("playBtn");
		Assert.False(Game.Shown("playScene2"));
		Game.Run("page 1", "press Unlock2");
		// TotalCoins falling from 50000 to 0 pins the price of map 2 at exactly 50000.
		Assert.Equal(0, Game.Pref("TotalCoins"));
		Assert.Equal(1, Game.Pref("UnlockScene2"));
		Assert.True(Game.Shown("playScene2"));
		Assert.False(Game.Shown("Unlock2"));
	}

	[Fact]
	public void J5_ChooseMap()
	{
		Game.Load(0, "UnlockScene3", 1);
		Game.Tap("playBtn");
		Game.Run("page 2", "press playScene3");
		Assert.Equal(3, Game.Pref("SelectedScene"));
		Assert.True(Game.Shown("scrollViewCars") && Game.Shown("ShowRoom") && Game.Shown("pannelButton"));
		Assert.False(Game.Shown("scrollViewMaps"));
		// Choosing a map also shows an interstitial ad, seen as a printed line.
		Assert.Contains("ad admob interstitial", Game.Printed);
	}

	[Fact]
	public void J6_ShowroomPaging()
	{
		Game.Load(0, "Car3", 1);
		Game.Tap("playBtn");
		Game.Run("press playScene1", "page 2", "wait 2");
		Transform camera = GameObject.Find("ShowRoomCamera").transform;
		// After two seconds the camera has settled near x = -318, the car at child 2 is grown to
		// 1.2 and its neighbour at child 1 is shrunk to 0.8; the 3 is the decimal places compared.
		Assert.InRange(camera.position.x, -318.5f, -317.5f);
		Assert.Equal(1.2f, camera.GetChild(2).localScale.x, 3);
		Assert.Equal(0.8f, camera.GetChild(1).localScale.x, 3);
		Assert.True(Game.Shown("UnclockCar2Coins") && Game.Shown("UnclockCar2Daimond"));
		Assert.False(Game.Shown("UnclockCar1Coins"));
		Assert.True(Game.Drawn("texture leftStyle") && Game.Drawn("texture rightStyle"));
		Game.Run("page 3");
		// Showroom page n shows car n; page 3 shows no unlock buttons because Car3 is owned.
		Assert.False(Game.Shown("UnclockCar3Daimond") || Game.Shown("UnclockCar2Coins"));
		Game.Run("page 4");
		Assert.True(Game.Shown("UnclockCar4Daimond"));
		Assert.False(Game.Drawn("texture rightStyle"));
	}

	[Fact]
	public void J7_BuyCar()
	{
		Game.Load(0, "TotalCoins", 10000);
		Game.Tap("playBtn");
		Game.Run("press playScene1", "page 1", "press UnclockCar1Coins");
		Assert.Equal(1, Game.Pref("Car1"));
		// Exactly 10000 coins buys car 1 and leaves nothing.
		Assert.Equal(0, Game.Pref("TotalCoins"));
		Assert.False(Game.Shown("UnclockCar1Coins"));
	}

	[Fact]
	public void J8_StartDrive()
	{
		Game.Load(0, "Car2", 1);
		Game.Tap("playBtn");
		Game.Run("press playScene1", "page 2", "press PlayCar");
		Assert.Equal(2, Game.Pref("EnableCar"));
		Assert.True(Game.Shown("loadingParticle"));
		Assert.False(Game.Shown("PlayCar"));
		// Waits add up: fireworks show by 0.3 s while level 0 is still loaded, level 1 is loaded
		// by 0.9 s, and the chosen car model shows a second later.
		Game.Run("wait 0.3");
		Assert.True(Game.Shown("fireWorkParticle"));
		Assert.Equal(0, Application.loadedLevel);
		Game.Run("wait 0.6");
		Assert.Equal(1, Application.loadedLevel);
		Game.Run("wait 1");
		Assert.Equal("playerCar2", Host.ModelsShown(Game.Car));
	}

	[Fact]
	public void J9_BackKey()
	{
		Game.Load(0);
		Game.Run("back");
		Assert.True(Game.Drawn("texture quitTex") && Game.Drawn("button yes"));
		// The trailing space matches only the style named no, not another line that merely
		// contains those letters.
		Game.Tap("button no ");
		Assert.True(Game.Drawn("button playBtn"));
		Game.Run("pause");
		Assert.Matches("notification 1 in 7200 s: .+ - .+", Game.Printed);
		Game.Run("back");
		Game.Tap("button yes ");
		Assert.True(Player.quit);
		// Both pausing and quitting schedule notification 1, so it is printed twice.
		Assert.Equal(2, Regex.Matches(Game.Printed, "notification 1 in 7200 s").Count);
	}

	[Fact]
	public void J10_MoreGamesShareAchievements()
	{
		Game.Load(0);
		Game.Tap("moreBtn");
		Game.Tap("shareBtn");
		Game.Tap("achievementBtn");
		Assert.Contains("url https://play.google.com/store/apps/developer?id=Studio+Example", Game.Printed);
		Assert.Matches("share .+ https://play\\.google\\.com/store/apps/details\\?id=com\\.studioexample\\.dirt\\.car\\.rally\n", Game.Printed);
		Assert.Contains("achievements", Game.Printed);
	}

	[Fact]
	public void J11_MenuAds()
	{
		Game.Load(0);
		// The video ad must be printed before the banner, with only whitespace between them.
		Assert.Matches("ad unity video\\s+ad banner shown", Game.Printed);
	}

	[Fact]
	public void J12_PanelWidth()
	{
		Game.Load(0);
		Game.Tap("playBtn");
		RectTransform content = GameObject.Find("scrollViewMaps").GetComponent<ScrollRect>().content;
		Assert.Equal(480, content.rect.width);
		Game.Run("wait 0.5");
		// 1920 is four map pages of the 480-pixel screen width; right after the tap the content is
		// still one screen wide.
		Assert.Equal(1920, content.rect.width);
	}
}
