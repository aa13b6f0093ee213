// The start: a short player that does the Unity engine player's part (the engine cannot run here)
// for one component of the scripts, over the engine stand-in in stubs/. It sets the component's
// inspector values, wakes it, runs its frames at about 60 a second and prints the screen as text
// after each command read from standard input:
//   type N TEXT     TEXT typed into the Nth text field of the screen
//   click CAPTION   a click in the middle of the label CAPTION
//   wait SECONDS    time passes
//   resize W H      the window changes size
//   close           the window is closed (a quit request); so is the end of input
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;

public class Player
{
	const float FrameSeconds = 1f / 60;
	const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	readonly object component;
	readonly float startTime;
	float lastFrame;
	List<GUI.Control> screen = new List<GUI.Control>();

	public object Component { get { return component; } }

	/// <summary>True once the game quit or asked for another scene.</summary>
	public bool Ended { get; private set; }

	/// <summary>
	/// args: the component's class name, then Field=value for its public fields (a TextAsset field
	/// takes a file path) and productName=... for Application.productName.
	/// </summary>
	public Player (params string[] args)
	{
		Type type = typeof(RegisterVars).Assembly.GetType(args[0], true);
		component = Activator.CreateInstance(type);
		Application.productName = string.Empty;
		Application.loadedLevelName = null;
		Application.quitRequested = false;
		Screen.currentResolution = new Resolution { width = 1920, height = 1080 };
		Screen.SetResolution(800, 600, false);
		// As the engine's scene loading does: unset strings are empty, styles and the camera exist.
		foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			if (field.FieldType == typeof(string) && field.GetValue(component) == null)
				field.SetValue(component, string.Empty);
			else if (field.FieldType == typeof(GUIStyle))
				field.SetValue(component, new GUIStyle());
			else if (field.FieldType == typeof(Camera))
				field.SetValue(component, new Camera());
		}
		for (int i = 1; i < args.Length; i++) {
			string name = args[i].Substring(0, args[i].IndexOf('='));
			string value = args[i].Substring(name.Length + 1);
			if (name == "productName") {
				Application.productName = value;
				continue;
			}
			FieldInfo field = type.GetField(name);
			if (field == null)
				throw new ArgumentException(args[0] + " has no public field " + name);
			if (field.FieldType == typeof(TextAsset))
				field.SetValue(component, new TextAsset(File.ReadAllText(value)));
			else
				field.SetValue(component, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
		}
		startTime = lastFrame = Time.realtimeSinceStartup;
		Time.time = 0;
		Time.deltaTime = 0;
		Call("Awake");
		Call("Start");
		Frame(false);
		Show();
	}

	public static void Main (string[] args)
	{
		Player player = new Player(args);
		string line;
		while (!player.Ended && (line = Console.ReadLine()) != null)
			player.Command(line);
		if (!player.Ended)
			player.Command("close");
	}

	public void Command (string line)
	{
		string[] words = line.TrimEnd('\r').Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : string.Empty;
		switch (words[0]) {
		case "type":
			string[] field = rest.Split(' ', 2);
			GUI.typed[int.Parse(field[0])] = field.Length > 1 ? field[1] : string.Empty;
			Frame(true);
			break;
		case "click":
			int label = screen.FindIndex(control => control.kind == "label" && control.text == rest);
			if (label < 0) {
				Console.WriteLine("nothing labelled " + rest);
				return;
			}
			Rect rect = screen[label].rect;
			GUI.click = new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
			Frame(true);
			break;
		case "wait":
			float until = Time.realtimeSinceStartup + float.Parse(rest, CultureInfo.InvariantCulture);
			do
				Frame(false);
			while (!Ended && Time.realtimeSinceStartup < until);
			break;
		case "resize":
			string[] size = rest.Split(' ');
			Screen.SetResolution(int.Parse(size[0]), int.Parse(size[1]), false);
			Frame(false);
			break;
		case "close":
			Application.Quit();
			Frame(false);
			break;
		default:
			Console.WriteLine("unknown command: " + line);
			return;
		}
		if (!Ended)
			Show();
	}

	void Frame (bool input)
	{
		float now = Time.realtimeSinceStartup;
		Time.deltaTime = now - lastFrame;
		Time.time = now - startTime;
		lastFrame = now;
		Call("Update");
		// A click or typing gets its own GUI pass, as an input event does in the engine; the
		// repaint that follows is what the screen shows.
		if (input) {
			GUI.drawn.Clear();
			Call("OnGUI");
			GUI.click = null;
			GUI.typed.Clear();
		}
		GUI.drawn.Clear();
		Call("OnGUI");
		screen = new List<GUI.Control>(GUI.drawn);
		Call("LateUpdate");
		if (Application.quitRequested)
			Call("OnApplicationQuit");
		if (Application.loadedLevelName != null) {
			Console.WriteLine("LoadLevel " + Application.loadedLevelName);
			foreach (FieldInfo handed in typeof(RegisterVars).GetFields(BindingFlags.Static | BindingFlags.Public))
				Console.WriteLine("RegisterVars." + handed.Name + " = " + handed.GetValue(null));
			Ended = true;
		}
		else if (Application.quitRequested) {
			Console.WriteLine("quit");
			Ended = true;
		}
		int sleep = (int)((now + FrameSeconds - Time.realtimeSinceStartup) * 1000);
		if (sleep > 0)
			Thread.Sleep(sleep);
	}

	/// <summary>
	/// Prints the screen a control a line: labels and boxes as their text, text fields with their
	/// number, and the caption of a live button (a label on a button's rect) in brackets.
	/// </summary>
	void Show ()
	{
		int fields = 0;
		Console.WriteLine("----");
		foreach (GUI.Control control in screen) {
			if (control.kind == "field")
				Console.WriteLine("field " + ++fields + ": " + control.text);
			else if (control.text.Length == 0)
				continue;
			else if (control.kind == "button" || screen.Exists(button => button.kind == "button" && button.rect.Equals(control.rect)))
				Console.WriteLine("[" + control.text + "]");
			else
				Console.WriteLine(control.text);
		}
	}

	void Call (string method)
	{
		MethodInfo found = component.GetType().GetMethod(method, AnyInstance, null, Type.EmptyTypes, null);
		if (found != null)
			found.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
