/*
 * Tests drive the settings menu and the track tiling through the shared static GUI, Input, Time,
 * Application and PlayerPrefs, as the example program does. A test writes the prefs it needs,
 * sends Start, then steps frames. Each frame is an Update, an OnGUI that gets the named click, and
 * a repainting OnGUI whose drawn list the asserts read. Since that state is static and outlives
 * each test, tests set what they read before Start.
 */
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the static prefs and GUI, never run in parallel.
public class GameTests {

	/// <summary>
	/// All six keys are written, so a value left by an earlier test cannot change the outcome;
	/// coins and boosts default to 0.
	/// </summary>
	static void Prefs (int sound,int music,int vibrate,int settingsInt,int coins=0,int boosts=0) {
		PlayerPrefs.SetInt("Sound",sound);
		PlayerPrefs.SetInt("Music",music);
		PlayerPrefs.SetInt("Vibrate",vibrate);
		PlayerPrefs.SetInt("SettingsInt",settingsInt);
		PlayerPrefs.SetInt("TotalCoins",coins);
		PlayerPrefs.SetInt("Boosts",boosts);
	}

	static Settings Started () {
		Settings settings=new Settings();
		settings.SendMessage("Start");
		return settings;
	}

	static void Frame (Settings settings,string click) {	//an input event with the click, then the repaint
		settings.SendMessage("Update");
		GUI.click=click;
		settings.SendMessage("OnGUI");
		GUI.click=null;
		// Clearing here leaves drawn holding only the repaint's controls, which show the state
		// after the click took effect.
		GUI.drawn.Clear();
		settings.SendMessage("OnGUI");
	}

	[Fact]
	public void FirstStartTurnsAllOnAndLaterStartKeepsSavedOff () {
		// SettingsInt 0 counts as a first start: everything is turned on and SettingsInt becomes
		// 1, while at SettingsInt 1 the saved 0 for Sound is kept.
		Prefs(0,0,0,0);
		Settings settings=Started();
		Assert.True(settings.soundBool && settings.musicBool && settings.vibBool);
		Assert.Equal(1,PlayerPrefs.GetInt("SettingsInt"));
		Prefs(0,1,1,1);
		settings=Started();
		Assert.False(settings.soundBool);
		Assert.True(settings.musicBool && settings.vibBool);
	}

	[Fact]
	public void ClickingSoundSavesItOff () {
		Prefs(1,1,1,1);
		Settings settings=Started();
		Frame(settings,null);
		Assert.Contains("[x] Sound",GUI.drawn);
		Frame(settings,"Sound");
		Frame(settings,null);
		Assert.Contains("[ ] Sound",GUI.drawn);
		Assert.Equal(new[] {0,1,1},new[] {PlayerPrefs.GetInt("Sound"),PlayerPrefs.GetInt("Music"),PlayerPrefs.GetInt("Vibrate")});
	}

	[Theory]
	[InlineData("3 Boosts",35,3)]
	[InlineData("10 Boosts",100,10)]
	public void BoostsCostTheirPriceOnlyWhenConfirmedWithEnoughCoins (string button,int price,int boosts) {
		// Coins start one short, e.g. 34 against a price of 35, so the purchase is refused and OK
		// changes nothing.
		Prefs(1,1,1,1,price-1,5);
		Settings settings=Started();
		Frame(settings,button);
		Assert.Contains("You do not have enough coins",GUI.drawn);
		Frame(settings,"OK");
		Assert.True(settings.showMenu);
		Assert.Equal(price-1,PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(5,PlayerPrefs.GetInt("Boosts"));

		// With exactly the price, Confirm spends it all: 35-35=0 coins and 5+3=8 boosts.
		PlayerPrefs.SetInt("TotalCoins",price);
		Frame(settings,button);
		Assert.Contains("[Confirm]",GUI.drawn);
		Frame(settings,"Later");
		Assert.True(settings.showMenu);
		Assert.Equal(price,PlayerPrefs.GetInt("TotalCoins"));
		Frame(settings,button);
		Frame(settings,"Confirm");
		Assert.True(settings.showMenu);
		Assert.Contains("["+button+"]",GUI.drawn);
		Assert.Equal(0,PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(5+boosts,PlayerPrefs.GetInt("Boosts"));
	}

	[Fact]
	public void EscapeAsksForLevelZero () {
		Prefs(1,1,1,1);
		Settings settings=Started();
		// The level request is static, so it is reset to tell a new request from an old one.
		Application.requestedLevel=-1;
		Frame(settings,null);
		Assert.Equal(-1,Application.requestedLevel);
		Input.keyDown=KeyCode.Escape;
		Frame(settings,null);
		Input.keyDown=KeyCode.None;
		Assert.Equal(0,Application.requestedLevel);
	}

	[Fact]
	public void TrackTurnsRainbowOnCrashAndScrollsItsSixTiles () {
		Material green=new Material(), rainbow=new Material();
		TrackTiling track=new TrackTiling();
		track.greenTrack=green;
		track.rainbowTrack=rainbow;
		PlayerPrefs.SetInt("Crash",0);
		track.SendMessage("Start");
		track.SendMessage("Update");
		Assert.Same(green,track.renderer.sharedMaterial);

		PlayerPrefs.SetInt("Crash",1);
		Time.time=0.2f;											//tile 2
		track.SendMessage("Update");
		Assert.Same(rainbow,track.renderer.sharedMaterial);
		// A scale of 1/6 across shows one of six tiles at a time, and each tile moves the offset
		// by 1/6.
		Assert.Equal(1/6f,rainbow.GetTextureScale("_MainTex").x,4);
		Assert.Equal(1f,rainbow.GetTextureScale("_MainTex").y,4);
		Assert.Equal(1/3f,rainbow.GetTextureOffset("_MainTex").x,4);
		Assert.Equal(0f,rainbow.GetTextureOffset("_MainTex").y,4);
		Time.time=0.6f;											//past the sixth tile, tile 1 again
		track.SendMessage("Update");
		Assert.Same(rainbow,track.renderer.sharedMaterial);		//no new copy of the material each frame
		Assert.Equal(1/6f,rainbow.GetTextureOffset("_MainTex").x,4);
	}
}
