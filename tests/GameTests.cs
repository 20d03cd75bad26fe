/*
 * Each test plays the example's levels as a player would and checks the printed lines,
 * PlayerPrefs.txt and the objects left in the scene. Play redirects Console before Program.Start,
 * so level loads and startup calls are captured, and then runs the commands. Run captures only the
 * commands, so it continues the run a test already started. Parallel runs are turned off because
 * Engine, Console output, the http_proxy variable and PlayerPrefs.txt are shared by the whole
 * process. The constructor clears the saved settings, the proxy and the inter.count counter before
 * each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test plays the example's levels through the player loop as a player would: commands in, printed lines and PlayerPrefs out.
public class GameTests
{
	/// <summary>
	/// xUnit builds a new GameTests for every test, so each test starts with no saved settings and
	/// inter.count at 0. Later Play calls in the same test keep that count.
	/// </summary>
	public GameTests ()
	{
		File.Delete ("PlayerPrefs.txt");
		// The proxy points at a port that was free a moment ago and has nothing listening on it,
		// so the cross-promotion request cannot reach a server unless a test starts one.
		Environment.SetEnvironmentVariable ("http_proxy", "http://127.0.0.1:" + FreePort ());
		inter.count = 0;
	}

	private static string Play (string level, params string[] commands)
	{
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Program.Start (level.Split (' '));
		// Startup output comes first, then the output of the commands, in one string.
		return output + Run (commands);
	}

	private static string Run (params string[] commands)
	{
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		foreach (string command in commands)
			Program.Command (command);
		return output.ToString ();
	}

	private static int FreePort ()
	{
		// Port 0 lets the system pick a free port. Stopping the listener leaves the port free and
		// unanswered.
		TcpListener listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop ();
		return port;
	}

	/// <summary>
	/// The i-th active object tagged bulina, in the order the objects were made, because FindAll
	/// keeps the order of Engine.objects.
	/// </summary>
	private static Color Dot (int i) => GameObject.FindGameObjectsWithTag ("bulina")[i].GetComponent<GUITexture> ().color;

	// Waits until the power marker is between from and to, taps shoot, and waits for the next kick.
	private static void Shoot (float from, float to)
	{
		// Each "wait 0.0167" is Math.Round(0.0167 * 60 = 1.002) = 1 frame, so this polls the
		// marker for up to 60 frames. If y never falls within from..to, the shot is still taken.
		// Then "wait 6" gives the kick 360 frames to play out.
		for (float y, i = 0; i < 60 && ((y = GameObject.Find ("indicatorPower").GetComponent<GUITexture> ().pixelInset.y) < from || y > to); i++)
			Program.Command ("wait 0.0167");
		Program.Command ("tap 650 350");
		Program.Command ("wait 6");
	}

	[Fact]
	public void AgreeingToTheTermsSavesThemAndOpensTheMenu ()
	{
		Assert.Contains ("Level menu", Play ("startScene", "press iAgreeButton"));
		Assert.Contains ("terms=1", File.ReadAllLines ("PlayerPrefs.txt"));
		Assert.NotNull (GameObject.Find ("Lovin"));
	}

	[Fact]
	public void TermsOnceAgreedAreSkippedRefusedQuitAndFitAPortraitScreen ()
	{
		File.WriteAllText ("PlayerPrefs.txt", "terms=1\n");
		Assert.Contains ("Level menu", Play ("startScene"));
		File.Delete ("PlayerPrefs.txt");
		Assert.Contains ("Quit", Play ("startScene", "press noThanksButton"));
		Assert.True (Engine.quit);
		string output = Play ("startScene 480 800", "look");
		Assert.Contains ("Canvas Image terms_portrait", output);
		Assert.DoesNotContain ("Level menu", output);
		Assert.Equal (new Vector2 (0.5363997f, 0.1084853f), ((RectTransform)GameObject.Find ("iAgreeButton").transform).anchorMin);
	}

	[Fact]
	public void MenuPlayOpensTheTeamChoiceAndMoreOpensTheMarket ()
	{
		Assert.Contains ("OpenURL market://search?q=pub:Example+Publisher", Play ("menu", "tap 100 300"));
		Assert.Contains ("background1 GUITexture background1 (0, 0, 800, 480)", Run ("look"));
		Assert.Contains ("Level preGame", Run ("tap 600 300"));
	}

	[Fact]
	public void AdvanceSavesTheChosenTeamsAndOpensTheInstructions ()
	{
		string output = Play ("preGame", "tap 100 300", "tap 650 295", "wait 0.0167", "look", "tap 650 350");
		Assert.Contains ("you GUIText \"Australia\"", output);
		Assert.Contains ("opponentTxt GUIText \"Belgium\"", output);
		Assert.Contains ("Level instructions", output);
		Assert.Equal (new[] { "poz1=2", "poz2=3" }, File.ReadAllLines ("PlayerPrefs.txt"));
	}

	[Fact]
	public void TeamChoiceSkipsTheOpponentsTeamAndWrapsOnBothSides ()
	{
		Play ("preGame");
		controlUnit choice = GameObject.Find ("controlUnit").GetComponent<controlUnit> ();
		(string tap, int poz1, int poz2)[] steps = {
			("tap 100 180", 30, 1), ("tap 100 300", 0, 1), ("tap 650 180", 0, 30), ("tap 100 180", 29, 30), ("tap 650 295", 29, 0),
			("tap 100 300", 30, 0), ("tap 650 180", 30, 29), ("tap 100 300", 0, 29), ("tap 650 295", 0, 30), ("tap 650 295", 0, 1), ("tap 100 300", 2, 1)
		};
		// Each step is one tap and the (poz1, poz2) expected after it. For example, from (0, 30) a
		// tap at 650 295 moves poz2 past 30 to 0. Since poz1 holds 0, the result is (0, 1). From
		// (0, 30) a tap at 100 180 moves poz1 below 0 to 30, which poz2 holds, so the result is
		// 29.
		foreach (var step in steps) {
			Run (step.tap);
			Assert.Equal ((step.poz1, step.poz2), (choice.poz1, choice.poz2));
		}
	}

	[Fact]
	public void TheInstructionsGiveWayToTheGameAfterFiveSecondsOrOnSkip ()
	{
		// Start's Step runs a single frame, because no other level loads. Then "wait 4.9" runs 294
		// more, for 295 frames or about 4.92 s. The later "wait 0.2" adds 12 frames, bringing the
		// total to about 5.12 s.
		string output = Play ("instructions", "look", "wait 4.9");
		Assert.Contains ("tilt GUITexture tilt (440, 129.6, 304, 240)", output);
		Assert.DoesNotContain ("Level game", output);
		Assert.Contains ("Level game", Run ("wait 0.2"));
		Assert.Contains ("Level game", Play ("instructions", "tap 700 30"));
	}

	[Fact]
	public void TheRedoAdviceFillsTheScreenWithItsShareBanner ()
	{
		Assert.Contains ("FbShare GUITexture FbShare (80, 288, 640, 144)", Play ("redoAdvice", "look"));
	}

	[Fact]
	public void AShotWithTheMarkerMidBarScores ()
	{
		Play ("game");
		Shoot (260, 316);
		Assert.Equal (Color.green, Dot (0));
		Assert.Contains ("oppScore GUIText \"1\"", Run ("look"));
	}

	[Fact]
	public void AShotFromTheTopOfTheBarOrWithAStrongTiltMisses ()
	{
		Play ("game");
		Shoot (400, 500);
		Assert.Equal (Color.red, Dot (0));
		Run ("tilt 1");
		Shoot (260, 316);
		Assert.Equal (Color.red, Dot (1));
	}

	[Fact]
	public void TenKicksWithAWinnerEndTheMatch ()
	{
		Play ("game");
		// Even kicks aim in 260..316 and odd kicks in 400..500. The ten kicks should end the match
		// with puncte1 at 0 and puncte2 at 5.
		for (int kick = 0; kick < 10; kick++)
			Shoot (kick % 2 == 0 ? 260 : 400, kick % 2 == 0 ? 316 : 500);
		Assert.Equal ("afterGame", Application.loadedLevelName);
		Assert.Equal ((0, 5), (PlayerPrefs.GetInt ("puncte1"), PlayerPrefs.GetInt ("puncte2")));
	}

	[Fact]
	public void EachTiedRoundOfTenKicksClearsTheDotsAndPlayGoesOn ()
	{
		Play ("game");
		// Forty shots in 400..500 make four rounds of ten. The level must still be game, and every
		// dot must be white again.
		for (int kick = 0; kick < 40; kick++)
			Shoot (400, 500);
		Assert.Equal ("game", Application.loadedLevelName);
		Assert.All (Enumerable.Range (0, 10), i => Assert.Equal (Color.white, Dot (i)));
		Shoot (260, 316);
		Assert.Equal (Color.green, Dot (0));
	}

	[Fact]
	public void TheResultsShowBothCountriesTheScoreAndTheWinner ()
	{
		// The settings are written in the same key=value lines that the other tests read back from
		// PlayerPrefs.txt.
		File.WriteAllText ("PlayerPrefs.txt", "poz1=2\npoz2=3\npuncte1=1\npuncte2=3\n");
		Assert.Contains ("Box (160, 48, 480, 288) Results Australia 3 - 1 Belgium Player1 won the game!", Play ("afterGame", "look"));
		Assert.Contains ("Level preGame", Run ("tap 600 300"));
		File.WriteAllText ("PlayerPrefs.txt", "poz1=0\npoz2=1\npuncte1=4\npuncte2=3\n");
		Assert.Contains ("Results Algeria 3 - 4 Argentina Player2 won the game!", Play ("afterGame", "look"));
	}

	[Fact]
	public void EscapeAsksYesOrNoAndYesQuits ()
	{
		string output = Play ("preloader", "key Escape", "look");
		Assert.Contains ("Level menu", output);
		Assert.Contains ("Button (280, 0, 120, 48) yes", output);
		Assert.Contains ("Button (400, 0, 120, 48) no", output);
		Assert.Equal (0, Time.timeScale);
		// (450, 20) lies in the no box: 400 ≤ 450 < 520 and 0 ≤ 20 < 48. Later, (300, 20) lies in
		// the yes box, which spans 280 to 400.
		Run ("tap 450 20");
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("Quit", Run ("key Escape", "tap 300 20"));
	}

	[Fact]
	public void EscapeShowsTheExitPanelThatContinuesOrQuits ()
	{
		string output = Play ("menu", "key Escape", "look");
		foreach (string part in new[] { "ExitPanel", "ContinueExit", "MoreGamesExit", "QuitExit", "newGameExit" })
			Assert.Contains (part + " Image " + part + " shown", output);
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("ContinueExit Image ContinueExit hidden", Run ("press ContinueExit", "look"));
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("Quit", Run ("tap 600 300", "key Escape", "press QuitExit"));
	}

	[Fact]
	public void AppLovinStartsWithTheTermsAndServesEverySecondInterstitial ()
	{
		string output = Play ("startScene");
		Assert.Contains ("AppLovin InitializeSdk\nAppLovin SetSdkKey YOUR_APPLOVIN_SDK_KEY\nAppLovin PreloadInterstitial", output);
		// inter.count is not reset between these Play calls. The three afterGame loads therefore
		// alternate: AdMob, then AppLovin, then AdMob.
		Assert.Contains ("AdMobAndroid displayInterstital", Play ("afterGame"));
		Assert.Contains ("AppLovin ShowInterstitial", Play ("afterGame"));
		Assert.Contains ("AdMobAndroid displayInterstital", Play ("afterGame"));
	}

	[Fact]
	public void TheMenuShowsTheServersPromotedApp ()
	{
		TcpListener listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		// The server runs on a background thread, so it does not keep the test process alive. The
		// proxy is set before Play, because Program.Start reads http_proxy when it builds
		// HttpClient.DefaultProxy.
		new Thread (() => AdServer.Serve (listener)) { IsBackground = true }.Start ();
		Environment.SetEnvironmentVariable ("http_proxy", "http://" + listener.LocalEndpoint);
		// The "wait 0.1" gives the request and its answer six frames before the sprites are
		// checked.
		Play ("menu", "wait 0.1");
		Assert.Equal ("promo.png", GameObject.Find ("SageataImage").GetComponent<Image> ().sprite.name);
		Assert.Equal ("promo.png", GameObject.Find ("newGameExit").GetComponent<Image> ().sprite.name);
		Assert.Contains ("OpenURL " + AdServer.Market, Run ("press SageataImage"));
		Run ("press SageataLeft", "wait 0.2");
		Assert.Equal ((400, 0), (Math.Round (GameObject.Find ("SageataBackground").transform.position.x), Time.timeScale));
		Run ("press SageataRight", "wait 0.2");
		Assert.Equal ((1200, 1), (Math.Round (GameObject.Find ("SageataBackground").transform.position.x), Time.timeScale));
		Assert.Contains ("OpenURL " + AdServer.Market, Run ("key Escape", "press newGameExit"));
	}

	[Fact]
	public void WithoutTheAdServerTheMenuStillPlays ()
	{
		// With no server answering, an ArgumentOutOfRangeException is reported through the player
		// loop's error printing. The tap on the menu still loads preGame.
		string output = Play ("menu", "tap 600 300");
		Assert.Contains ("ArgumentOutOfRangeException", output);
		Assert.Contains ("Level preGame", output);
	}
}
