// The levels, as their scenes would build them: the named objects, their components and inspector values.
// Textures, sprites and fonts are blank placeholders named after what they show.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Levels
{
	/// <summary>
	/// The order is shared by every array built from it. Textures lines flags, shirts and suits up
	/// with these 31 names, so one index picks a matching name and texture set.
	/// </summary>
	public static readonly string[] Countries = {
		"Algeria", "Argentina", "Australia", "Belgium", "Bosnia", "Brazil", "Cameroon", "Chile", "Colombia", "Costa Rica", "Croatia",
		"Ecuador", "England", "France", "Germany", "Ghana", "Greece", "Honduras", "Iran", "Italy", "Ivory Coast", "Japan", "Mexico",
		"Netherlands", "Nigeria", "Portugal", "Russia", "South Korea", "Spain", "Switzerland", "Uruguay"
	};

	/// <summary>
	/// Each call only stores a builder under a level name in Engine.levels and builds nothing.
	/// Program.Start runs it before Engine.Start, so the first level already has its builder.
	/// </summary>
	public static void Register ()
	{
		Engine.levels["startScene"] = () => {
			GameObject canvas = new GameObject ("Canvas");
			canvas.AddComponent<Image> ();
			controlTerms terms = canvas.AddComponent<controlTerms> ();
			terms.landscape = new Sprite { name = "terms_landscape" };
			terms.portrait = new Sprite { name = "terms_portrait" };
			OnClick (Ui ("noThanksButton"), terms.OnDisagree).AddComponent<RectTransform> ();
			OnClick (Ui ("iAgreeButton"), terms.OnAgree).AddComponent<RectTransform> ();
			OnClick (Ui ("privacyLink"), terms.OnLink);
			// Both startScene and preloader add the exit overlay and the ad objects, so a run
			// starting at either level has them.
			Emi ();
		};
		Engine.levels["preloader"] = Emi;
		Engine.levels["menu"] = () => {
			Gui ("background1");
			controlUnit1 menu = new GameObject ("controlUnit1").AddComponent<controlUnit1> ();
			menu.play = T ("play");
			menu.more = T ("more");
			GameObject moreGames = Ui ("moreGames");
			OnClick (moreGames, moreGames.AddComponent<Butoane> ().OnMoreGames);
			GameObject canvas = new GameObject ("ExitCanvas");
			ExitScript exit = canvas.AddComponent<ExitScript> ();
			exit.link = "";
			sageata arrow = canvas.AddComponent<sageata> ();
			arrow.t = new Sprite { name = "promo" };
			arrow.sageataI = new Sprite { name = "arrow" };
			// The exit panel and its four buttons start with their Image disabled, though their
			// Buttons already hold handlers. The two arrows start shown.
			Ui ("ExitPanel", canvas, false);
			OnClick (Ui ("ContinueExit", canvas, false), exit.OnContinue);
			OnClick (Ui ("MoreGamesExit", canvas, false), exit.OnMoreGames);
			OnClick (Ui ("QuitExit", canvas, false), exit.OnQuit);
			OnClick (Ui ("newGameExit", canvas, false), exit.OnImageExit);
			OnClick (Ui ("SageataLeft", canvas), arrow.OnSageataLeft);
			OnClick (Ui ("SageataRight", canvas), arrow.OnSageataRight);
			// The image button sits under SageataBackground, which is itself a child of
			// ExitCanvas.
			OnClick (Ui ("SageataImage", Ui ("SageataBackground", canvas)), arrow.OnImage);
		};
		Engine.levels["preGame"] = () => {
			controlUnit choice = new GameObject ("controlUnit").AddComponent<controlUnit> ();
			choice.prev = T ("prev");
			choice.next = T ("next");
			choice.advance = T ("advance");
			choice.poz1 = 0;
			choice.poz2 = 1;
			choice.country = Countries;
			// The prefix keeps its trailing space. For example, index 5 gives "Brazil", "flag
			// Brazil" and "shirt Brazil".
			choice.flags1 = Textures ("flag ");
			choice.clothes1 = Textures ("shirt ");
			Add<Animation> ("player", "player2");
			Gui ("selectTeam", "opponent", "flag1", "flag2");
			Add<Renderer> ("new_player", "new_player2");
			Add<GUIText> ("you", "opponentTxt");
		};
		Engine.levels["instructions"] = () => {
			new GameObject ("ControlUnit5").AddComponent<ControlUnit5> ().skip = T ("skip");
			Gui ("background1", "Instructions", "instructions1", "instructions2", "instructions3", "tilt");
		};
		Engine.levels["game"] = () => {
			GameObject ball = new GameObject ("ball");
			ball.transform.position = new Vector3 (6.2f, 0.7276797f, -1.675046f);
			ball.AddComponent<BoxCollider> ().size = new Vector3 (0.2f, 0.2f, 0.2f);
			controlUnit2 match = ball.AddComponent<controlUnit2> ();
			match.shoot = T ("shoot");
			match.rezultat = "";
			match.animatii = new[] { "central_catch", "high_catch", "left_catch", "low_catch", "long_right_catch", "high_right_catch" };
			match.countries = Countries;
			match.suits = Textures ("suit ");
			// Only two keeper suits exist, unlike the one suit per country in suits.
			match.ksuits = new[] { T ("keeper suit 1"), T ("keeper suit 2") };
			match.player1 = T ("player1");
			match.player2 = T ("player2");
			Add<Animation> ("player", "keeper");
			Add<Renderer> ("new_player", "new_keeper");
			Gui ("powerBar", "indicatorPower", "tabela", "selectTeam");
			Add<GUIText> ("me", "opponent", "myScore", "oppScore");
			// Each call makes one GUITexture, which Gui returns, so the tag lands on each of the
			// ten separate "bulina" objects.
			for (int i = 0; i < 10; i++)
				Gui ("bulina").gameObject.tag = "bulina";
			// The goal line, x from -1.0 to -0.6: the mouth, and beside the posts and above the bar.
			Box ("gol", 1.75f, 2.5f, -1.65f, 7.3f);
			// Box centres give ranges of centre plus or minus half the size. With y 13 and height
			// 20, y runs from 3 to 23, and with z -1.65 and depth 7.3, z runs from -5.3 to 2.0:
			// straight above the goal box, which covers y 0.5 to 3.0.
			Box ("miss", 13f, 20f, -1.65f, 7.3f);
			// Here y runs from 0.5 to 20 and z from -25.3 to -5.3, ending where the goal box's z
			// range begins.
			Box ("miss", 10.25f, 19.5f, -15.3f, 20f);
			// This box mirrors the one above on the other side, with z from 2 to 22.
			Box ("miss", 10.25f, 19.5f, 12f, 20f);
		};
		Engine.levels["afterGame"] = () => {
			Gui ("background1");
			controlUnit3 results = new GameObject ("controlUnit3").AddComponent<controlUnit3> ();
			results.countries = Countries;
			results.play = T ("play");
			results.more = T ("more");
			results.myFont = new Font { name = "score font" };
			Add<inter> ("inter");
		};
		Engine.levels["redoAdvice"] = () => {
			Gui ("background1", "FbShare");
			ControlUnit4 advice = new GameObject ("ControlUnit4").AddComponent<ControlUnit4> ();
			advice.no = T ("no");
			advice.yes = T ("yes");
		};
	}

	// The exit-confirmation overlay and the ad plug-in, which both stay from level to level.
	private static void Emi ()
	{
		emi overlay = new GameObject ("emi").AddComponent<emi> ();
		overlay.yes = T ("yes");
		overlay.no = T ("no");
		overlay.exit = T ("exit");
		overlay.loadingPart = false;
		GameObject lovin = new GameObject ("Lovin");
		lovin.AddComponent<Lovin> ();
		// Only the ad object gets DontDestroy here; the overlay object gets no such component.
		lovin.AddComponent<DontDestroy> ();
	}

	/// <summary>
	/// A blank texture that carries only a name.
	/// </summary>
	private static Texture T (string name) => new Texture { name = name };

	/// <summary>
	/// Builds one texture per country in Countries order, named prefix plus country.
	/// </summary>
	private static Texture[] Textures (string prefix) => Countries.Select (c => T (prefix + c)).ToArray ();

	/// <summary>
	/// Creates one new object for each name, with one C on each, and returns none of them.
	/// </summary>
	private static void Add<C> (params string[] names) where C : Component, new ()
	{
		foreach (string name in names)
			new GameObject (name).AddComponent<C> ();
	}

	/// <summary>
	/// Each object's texture is named like the object. The method returns the last texture made, or
	/// null when no names are given.
	/// </summary>
	private static GUITexture Gui (params string[] names)
	{
		GUITexture texture = null;
		foreach (string name in names)
			(texture = new GameObject (name).AddComponent<GUITexture> ()).texture = T (name);
		return texture;
	}

	/// <summary>
	/// With no parent, the object is made at the root. Passing false for shown disables only the
	/// Image; the object and any Button added later still exist.
	/// </summary>
	private static GameObject Ui (string name, GameObject parent = null, bool shown = true)
	{
		GameObject ui = new GameObject (name, parent);
		Image image = ui.AddComponent<Image> ();
		image.sprite = new Sprite { name = name };
		image.enabled = shown;
		return ui;
	}

	private static GameObject OnClick (GameObject ui, Action onClick)
	{
		// The handler is assigned, not added, so a second call replaces it. Returning the object
		// lets calls chain, as in startScene.
		ui.AddComponent<UnityEngine.UI.Button> ().onClick = onClick;
		return ui;
	}

	/// <summary>
	/// Every box has centre x -0.8 and width 0.4, so only y and z vary between boxes.
	/// </summary>
	private static void Box (string name, float y, float height, float z, float depth)
	{
		BoxCollider box = new GameObject (name).AddComponent<BoxCollider> ();
		box.center = new Vector3 (-0.8f, y, z);
		box.size = new Vector3 (0.4f, height, depth);
	}
}
