using I2.Loc;
using UnityEngine;
using Xunit;
using static Play.Program;

// Job 2: menu navigation: GUIMaster's list of open menus and the back key (PlayScapeADLIS).
public class MenuTests
{
	static bool On(string name) => Find(name).activeSelf;

	// Two panels opened, back twice (the back key, then GUIMaster's back button), back once more on the main menu: the quit panel.
	[Fact]
	public void BackClosesTheLastOpenedPanelAndOnTheMainMenuAsksToQuit()
	{
		Game.Fresh();
		Run("key Escape");		// the first start's notice of the new version
		// The first start shows this notice, and it takes the back key before any panel does.
		Assert.False(On("EyeBlasterNewVersion"));
		Run("Camera OpenShop");
		Assert.True(On("ShopPanel"));
		// An open panel hides the main menu's logo.
		Assert.False(On("Logo"));
		Run("Camera OpenStore");
		Assert.True(On("StorePanel"));
		Run("key Escape");
		// Back closes only the panel opened last, the store, and leaves the shop under it.
		Assert.False(On("StorePanel"));
		Assert.True(On("ShopPanel"));
		Run("Camera CloseLastOpenMenu");
		Assert.False(On("ShopPanel"));
		Assert.True(On("Logo"));
		Run("Camera CloseLastOpenMenu");		// nothing left to close
		Assert.False(On("QuitGamePanel"));
		// On the main menu the back key asks to quit, and a second press closes the question.
		Run("key Escape");
		Assert.True(On("QuitGamePanel"));
		Run("key Escape");
		Assert.False(On("QuitGamePanel"));
	}

	// Each menu button opens its panel over the main menu, whose buttons hide; back brings the main menu again.
	[Fact]
	public void EachMenuButtonOpensItsPanelAndBackReturnsToTheMainMenu()
	{
		Game.Fresh();
		GameMemory.CompleteTUT();
		// Closes the first start's notice, so that the back key goes to the panel.
		Run("Camera CloseEyeBlasters");
		foreach (string panel in new[] { "Shop", "Sheep", "Wagon", "Friends", "Options", "Adventure", "Daily", "FreeGold", "Store", "Breifing" })
		{
			Run("Camera Open" + panel);
			Assert.True(On(panel + "Panel"), panel);
			// The main menu's buttons hide while a panel is open.
			Assert.False(On("LetsPlay"), panel);
			Run("key Escape");
			Assert.False(On(panel + "Panel"), panel);
			// The panel was the only entry, and back must remove it from the list.
			Assert.Empty(Game.Gui.ListOfMenusOpened);
		}
		Run("Camera OpenRating");		// a question over the main menu
		Assert.True(On("RatePanel"));
		Run("key Escape");
		Assert.False(On("RatePanel"));
		// The rate question has hidden the main menu's buttons, and back brings them again.
		Assert.True(On("LetsPlay"));
	}
}

// Job 7: options: music, push, sensitivity and language, kept in the save.
public class OptionsTests
{
	static float Volume => Find("Music").GetComponent<Music>().MusicSource.volume;

	// The music toggle mutes the music and, tapped again, plays it at its volume again.
	[Fact]
	public void MusicToggleMutesAndUnmutes()
	{
		Game.Fresh();
		// Read before the toggle, so that unmuting can be checked against the same volume.
		float volume = Volume;
		Assert.True(volume > 0);
		Run("Camera OpenOptions");
		Run("Camera ToggleMusic");
		Assert.Equal(0, Volume);
		Assert.False(Game.Gui.FlyWingMusic.enabled);
		Run("Camera ToggleMusic");
		// Unmuting restores the earlier volume, not a fixed one.
		Assert.Equal(volume, Volume);
		Assert.True(Game.Gui.FlyWingMusic.enabled);
	}

	// Music and push turned off and the sensitivity slider moved: after a restart the options show them so.
	[Fact]
	public void SettingsAreKeptAfterRestart()
	{
		string prefs = Game.Fresh();
		Run("Camera OpenOptions");
		// A new save starts the slider at the middle.
		Assert.Equal(0.5f, Game.Gui.GameSlider.value);
		Run("Camera ToggleMusic");
		Run("Camera TogglePush");
		// Setting the value here sends no event, so the slider's handler is called by hand.
		Game.Gui.GameSlider.value = 0.25f;
		Run("SliderSensValue OnValueChanged");
		Run("Camera CloseLastOpenMenu");

		Game.Restart(prefs);
		Assert.Equal(0, Volume);
		Run("Camera OpenOptions");
		// The saved slider value 0.25 shows as a sensitivity of 0.75.
		Assert.Equal(0.75f, GUIMaster.CurrentSensitivity);
		Assert.False(Game.Gui.FlyWingMusic.enabled);
		Assert.False(Game.Gui.FlyWingPush.enabled);
		Assert.Equal(0.25f, Game.Gui.GameSlider.value);
	}

	// The chosen language is marked, the back key leaves the language list, and the language is kept after a restart.
	[Fact]
	public void LanguageSwitchIsShownAndKeptAfterRestart()
	{
		string prefs = Game.Fresh();
		Run("Camera CloseEyeBlasters");
		Run("Camera OpenOptions");
		Run("Camera LanguagesOpen");
		Assert.True(Find("LanguagesPanel").activeSelf);
		// Panel_green_down marks the chosen language and Panel_white the others.
		Assert.Equal("Panel_green_down", Game.Gui.EnglishLangButton.spriteName);
		Run("Camera SetLangDanish");
		Assert.Equal("Danish", LocalizationManager.CurrentLanguage);
		Assert.Equal("Panel_green_down", Game.Gui.DanishLangButton.spriteName);
		Assert.Equal("Panel_white", Game.Gui.EnglishLangButton.spriteName);
		// Back leaves the language list for the options, not for the main menu.
		Run("key Escape");
		Assert.False(Find("LanguagesPanel").activeSelf);
		Assert.True(Find("OptionsPanel").activeSelf);

		Game.Restart(prefs);
		Assert.Equal("Danish", LocalizationManager.CurrentLanguage);
	}
}
