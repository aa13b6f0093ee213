using System;
using System.IO;
using Xunit;

// The scripts keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a component through the player, as the start command does. Each test gets its own prefs
/// file and English, and the scripts' statics as at a fresh start.
/// </summary>
public abstract class Game : IDisposable
{
	protected readonly string Dir = Directory.CreateTempSubdirectory().FullName;
	protected Player player;

	protected Game ()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Dir, "prefs.txt"));
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
		RegisterPrev.Username = RegisterPrev.RegKey = string.Empty;
		RegisterPrev.regOK = RegisterPrev.regOKBAK = RegisterPrev.timeRestrictionOK = false;
		RegisterVars.Checked = RegisterVars.Preview = false;
		RegisterVars.StartDemo = RegisterVars.ShowRegName = true;
		RegisterVars.RegName = RegisterVars.DemoSplashScreen = string.Empty;
		RegisterVars.ResetScreenX = RegisterVars.ResetScreenY = 0;
	}

	/// <summary>Starts the component with its field values; returns what the player printed.</summary>
	protected string Start (params string[] args)
	{
		return Printed(() => player = new Player(args));
	}

	/// <summary>Runs player commands; returns what the player printed.</summary>
	protected string Run (params string[] commands)
	{
		return Printed(() => {
			foreach (string command in commands)
				if (!player.Ended)
					player.Command(command);
		});
	}

	/// <summary>The last screen in a player's output.</summary>
	protected static string Screen (string printed)
	{
		return printed.Substring(printed.LastIndexOf("----\n") + 5);
	}

	/// <summary>A file of the test's own, as a file:// address.</summary>
	protected string FileLink (string name, string text)
	{
		string path = Path.Combine(Dir, name);
		if (text != null)
			File.WriteAllText(path, text);
		return new Uri(path).AbsoluteUri;
	}

	static string Printed (Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try {
			action();
		}
		finally {
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	public void Dispose ()
	{
		Directory.Delete(Dir, true);
	}
}
