/*
 * Checks the menu scene: the settings restored at start, the music and sound-effect switches
 * carried into the play area, the settings panel and the loading screen. It also covers the
 * outside links, quitting, and one ad object serving banners and interstitials across scenes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game
{
	private static BGSound Sound { get { return Find<BGSound>("forSound"); } }
	private static splash Menu { get { return Find<splash>("Splash"); } }

	/// <summary>
	/// At start both FCheck keys hold 50 and menu music plays, but the bottom banner shows only
	/// once a frame has run.
	/// </summary>
	[Fact]
	public void MenuStartRestoresSettingsAndShowsTheBannerLater()
	{
		Assert.Equal(50, PlayerPrefs.GetInt("FCheck"));
		Assert.Equal(50, PlayerPrefs.GetInt("FCheck1"));
		Assert.True(Sound.bg.isPlaying);
		Assert.False(Sound.CarEngine.isPlaying);
		Assert.True(Menu.music_on.enabled && Menu.sound_on.enabled && !Menu.music_off.enabled);
		Assert.False(Menu.setting_canvas.enabled);
		Assert.DoesNotContain("banner Bottom shown", Printed);
		Run("wait 0.1");
		Assert.Contains("ads: banner Bottom shown", Printed);
	}

	[Fact]
	public void MusicOnOffIsSavedAndAppliedOnEitherScreen()
	{
		// Music off saves 1 in both keys, and the off state reaches the play area. Turning music
		// on there saves 0, and returning to the menu plays menu music instead of play-area music.
		Run("click Splash musicOnOff");
		Assert.Equal(1, PlayerPrefs.GetInt("sound1"));
		Assert.Equal(1, PlayerPrefs.GetInt("soundImage"));
		Assert.False(Sound.bg.isPlaying);
		Assert.True(Menu.music_off.enabled && !Menu.music_on.enabled && !Menu.music_mid.enabled);
		ToLevelSelect();
		Assert.False(Sound.playArea.isPlaying);
		Assert.True(Area.music_off.enabled);
		Run("click MainCamera musicOnOff");
		Assert.Equal(0, PlayerPrefs.GetInt("sound1"));
		Assert.True(Sound.playArea.isPlaying);
		Assert.True(Area.music_on.enabled && !Area.music_off.enabled);
		Run("click MainCamera SelectLevelBackClick", "wait 0.02");
		Assert.True(Sound.bg.isPlaying);
		Assert.False(Sound.playArea.isPlaying);
	}

	[Fact]
	public void SoundEffectsOffSilenceClicksCheckpointsAndTheEngine()
	{
		// The waits let earlier non-looping clicks end, so BT.isPlaying reflects only the setting
		// click, which stays silent while sound2 is 1.
		Run("wait 0.04", "click Splash musicOnOff1");
		Assert.Equal(1, PlayerPrefs.GetInt("sound2"));
		Assert.True(Menu.sound_off.enabled && !Menu.sound_on.enabled);
		Run("wait 0.04", "click Splash setting");
		Assert.False(Sound.BT.isPlaying);
		Play(3);
		Assert.False(Sound.CarEngine.isPlaying);
		Assert.True(Area.sound_off.enabled);
		// With effects off, neither the engine nor the checkpoint sound plays. Turning effects on
		// in the play area starts the engine, and the next checkpoint is heard.
		CheckPoints("Truck_2", 1);
		Assert.False(Sound.CP.isPlaying);
		Run("click MainCamera musicOnOff1");
		Assert.Equal(0, PlayerPrefs.GetInt("sound2"));
		Assert.True(Sound.CarEngine.isPlaying);
		CheckPoints("Truck_2", 1);
		Assert.True(Sound.CP.isPlaying);
	}

	[Fact]
	public void SettingsPanelStopsAndReplaysTheSplashAnimation()
	{
		Run("click Splash setting");
		Assert.True(Menu.setting_canvas.enabled);
		Assert.False(Menu.SplashAnim.isPlaying);
		Run("click Splash ok");
		Assert.False(Menu.setting_canvas.enabled);
		Assert.True(Menu.SplashAnim.isPlaying);
	}

	[Fact]
	public void PlayLoadsTheLoadingCounterThenLevelSelect()
	{
		// The loading screen reaches 50% at 5 s and is still loading at 10 s. By 10.2 s it gives
		// way to level select, which clears SelectLevel.
		Run("click Splash play", "wait 0.02");
		Assert.Equal(1, PlayerPrefs.GetInt("SelectLevel"));
		Assert.Equal("Loading", Engine.Scene);
		Run("wait 5");
		Assert.Equal("50%", Find<Text>("countertxt").text);
		Assert.Equal(0.5f, Find<Image>("LevelSCR").fillAmount, 3);
		Run("wait 5");
		Assert.Equal("Loading", Engine.Scene);
		Run("wait 0.2");
		Assert.Equal("PlayArea", Engine.Scene);
		Assert.True(Area.SelectLevel.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("SelectLevel"));
	}

	[Fact]
	public void LinksOpenTheirAddressesAndExitQuits()
	{
		// Each link prints the address it opens.
		Run("click Splash PrivacyPolicyClick", "click Splash MoreGame", "click Splash RateUS");
		Assert.Contains("OpenURL: http://studio.example/privacy_policy.php", Printed);
		Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=Zenrofen+Studios", Printed);
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.heavyexcavatorcranesimulator", Printed);
		bool quit = false;
		System.Action quitting = () => quit = true;
		Application.quitting += quitting;
		Run("click Splash exit");
		Application.quitting -= quitting;
		Assert.True(quit);
		ToLevelSelect();
		Area.RateUs_Alert.enabled = true;
		Run("click MainCamera RateYesClick");
		Assert.False(Area.RateUs_Alert.enabled);
		// There have been two store-page opens so far, from the menu's RateUS and from RateYes,
		// and two developer-page opens, from the two MoreGame clicks, so RateNo opened none.
		Assert.Equal(2, Printed.Split("details?id=").Length - 1);
		Area.RateUs_Alert.enabled = true;
		Run("click MainCamera RateNoClick", "click MainCamera MoreGame");
		Assert.False(Area.RateUs_Alert.enabled);
		Assert.Equal(2, Printed.Split("developer?id=").Length - 1);
	}

	[Fact]
	public void OneAdObjectServesBannersAndInterstitialsAcrossScenes()
	{
		// The Add object's banner sits at the top, and showing it again destroys the earlier
		// banner.
		Run("wait 0.1", "click Splash play", "wait 0.02", "click Add showBT", "click Add HideBT");
		Assert.Contains("ads: banner Top shown", Printed);
		Assert.Contains("ads: banner Top hidden", Printed);
		Run("click Add showBT");
		Assert.Contains("ads: banner Top destroyed", Printed);
		Run("click Add showI");
		// The log after the interstitial is shown holds its opened and closed events, followed by
		// two loaded events.
		string shown = Printed.Substring(Printed.LastIndexOf("ads: interstitial shown"));
		Assert.Contains("HandleInterstitialOpened event received", shown);
		Assert.Contains("HandleInterstitialClosed event received", shown);
		Assert.Equal(2, shown.Split("HandleInterstitialLoaded event received.").Length - 1);
		Run("wait 10.2", "click MainCamera SelectLevelBackClick", "wait 0.02");
		Assert.Equal("splash", Engine.Scene);
		// Back in the menu, the ad object and the sound object each exist exactly once, carried
		// over rather than duplicated.
		Assert.Single(Engine.Objects, o => o.name == "Add");
		Assert.Single(Engine.Objects, o => o.name == "forSound");
	}
}
