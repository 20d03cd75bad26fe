// Plays the game from typed commands, one a line, until input ends or the game quits:
//   dotnet run --project example -- [LEVEL [WIDTH HEIGHT]]
using System;
using System.Net;
using System.Net.Http;
using UnityEngine;

public static class Program
{
	public const string Usage = "usage: tap X Y | press NAME | key Escape | tilt X | wait SECONDS | look";

	public static void Main (string[] args)
	{
		Start (args);
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Command (line);
	}

	// The cross-promotion request goes through http_proxy, by default the ad server's stand-in on this machine.
	public static void Start (params string[] args)
	{
		Levels.Register ();
		PlayerPrefs.path = "PlayerPrefs.txt";
		HttpClient.DefaultProxy = new WebProxy (Environment.GetEnvironmentVariable ("http_proxy") ?? "http://127.0.0.1:8099");
		Engine.Start (args.Length > 0 ? args[0] : "startScene", args.Length > 2 ? int.Parse (args[1]) : 800, args.Length > 2 ? int.Parse (args[2]) : 480);
	}

	public static void Command (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (words[0]) {
			case "tap":
				Engine.Tap (float.Parse (words[1]), float.Parse (words[2]));
				break;
			case "press":
				Engine.Press (words[1]);
				break;
			case "key":
				Engine.Key (Enum.Parse<KeyCode> (words[1]));
				break;
			case "tilt":
				Engine.Tilt (float.Parse (words[1]));
				break;
			case "wait":
				Engine.Wait (float.Parse (words[1]));
				break;
			case "look":
				Engine.Look ();
				break;
			default:
				throw new FormatException ();
			}
		} catch (SystemException) {
			Console.WriteLine (Usage);
		}
	}
}
