/*
 * Reads command-line options into Engine and related settings, boots the scenes from the data
 * directory, runs the game for three seconds and prints the first screen. Each console line then
 * becomes a command and an argument, goes to Player or Engine, and is followed by a reprint of the
 * screen when its text changed. The loop ends on quit, on a quit request from the game, or at end
 * of input, and Engine.Quit runs after it.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;

namespace Start
{
	/// <summary>
	/// Starts the game on this machine and lets a player drive it from the console: the screen is
	/// printed as text after each command; commands are read one per line.
	/// </summary>
	public static class Program
	{
		const string Help = "commands: tap <label|handler|name>, type <text>, wait <seconds>, pause, resume, back, show, quit";

		public static int Main(string[] args)
		{
			Console.OutputEncoding = Encoding.UTF8;
			string data = "data";
			Engine.ServerRoot = Path.Combine(AppContext.BaseDirectory, "server");
			for (int i = 0; i < args.Length; i++) {
				switch (args[i]) {
				// Each option that takes a value reads the next argument and moves i past it; any
				// unrecognised argument prints the usage and exits with code 2 before the game
				// starts.
				case "--data": data = args[++i]; break;
				case "--lang": Engine.Language = Enum.Parse<SystemLanguage>(args[++i]); break;
				case "--platform": Engine.Platform = Enum.Parse<RuntimePlatform>(args[++i]); break;
				case "--server": Engine.ServerRoot = args[++i]; break;
				case "--offline": Engine.Reachability = NetworkReachability.NotReachable; break;
				case "--installed": AndroidNativeUtility.InstalledPackages.Add(args[++i]); break;
				case "--verbose": Engine.Verbose = true; break;
				case "--debug": Scenes.DebugPanel = true; break;
				default:
					Console.Error.WriteLine("usage: Start [--data DIR] [--lang Japanese|English|ChineseSimplified|ChineseTraditional|...] [--platform Android|IPhonePlayer] [--server DIR|URL] [--offline] [--installed PACKAGE] [--verbose] [--debug]");
					return 2;
				}
			}
			Console.WriteLine(Help);
			Scenes.Boot(Path.GetFullPath(data));
			Engine.RunSeconds(3);
			string shown = Show(null);
			string line;
			bool quit = false;
			while (!quit && !Engine.QuitRequested && (line = Console.ReadLine()) != null) {
				// Splitting into at most two parts keeps spaces in the argument: "tap Start Game"
				// gives command "tap" and argument "Start Game".
				var parts = line.Trim().Split(new[] { ' ' }, 2);
				var arg = parts.Length > 1 ? parts[1] : "";
				// While paused, tap, type and back are refused until resume; the other commands
				// still run.
				if (Engine.Paused && (parts[0] == "tap" || parts[0] == "type" || parts[0] == "back")) {
					Console.WriteLine("the app is in the background: resume first");
					continue;
				}
				switch (parts[0]) {
				case "tap":
					if (!Player.Tap(arg)) Console.WriteLine("nothing to tap: " + arg);
					Engine.RunSeconds(1);
					break;
				case "type":
					if (!Player.Type(arg)) Console.WriteLine("no input field");
					break;
				case "wait": Engine.RunSeconds(float.Parse(arg == "" ? "1" : arg)); break;
				case "pause": Engine.Pause(true); break;
				case "resume": Engine.Pause(false); Engine.RunSeconds(1); break;
				case "back": Input.Release(KeyCode.Escape); Engine.RunSeconds(1); break;
				// Forgetting the last printed screen makes the next Show print it even if nothing
				// changed.
				case "show": shown = null; break;
				case "quit": quit = true; break;
				case "": break;
				default: Console.WriteLine(Help); break;
				}
				shown = Show(shown);
			}
			Engine.Quit();
			return 0;
		}

		static string Show(string shown)
		{
			var screen = Player.Screen();
			if (screen != shown) Console.Write(screen);
			return screen;
		}
	}
}
