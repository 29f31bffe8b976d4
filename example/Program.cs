// The host program: does Unity's part for src/. It starts the game-server stand-in, registers the
// scenes, loads the first one and runs the frames; each line of standard input is a command that
// acts as the player (see README). It ends at the end of input or when the game quits.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	public const float Step = 1f / 60f;

	public static void Main()
	{
		new GameServer(new Uri(SD.VGURL).GetLeftPart(UriPartial.Authority) + "/", System.IO.Path.Combine(AppContext.BaseDirectory, "server"));
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
	}

	// The first frames: the loading scene, then the title.
	public static void Start()
	{
		Scenes.Register();
		SceneManager.LoadScene(Scenes.First);
		Engine.Frame(Step);
		Engine.Frame(Step);
	}

	public static void Run(string line)
	{
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		string rest = string.Join(" ", a.Skip(1));
		switch (a[0])
		{
			case "frames":
				for (int i = 0; i < int.Parse(a[1]) && !Engine.quit; i++) Engine.Frame(Step);
				break;
			case "click":
				Click(string.Join(" ", a.Skip(1).Take(a.Length - 2)), a[a.Length - 1]);
				break;
			case "tap":
				Engine.Tap(float.Parse(a[1]), float.Parse(a[2]), Step);
				break;
			case "pause":
			case "resume":
				Engine.Pause(a[0] == "pause");
				break;
			case "show":
				GameObject g = Engine.Find(rest, true);
				Console.WriteLine(g == null ? "no object " + rest : Path(g) + " active=" + g.activeInHierarchy + " position=" + g.transform.position + " scale=" + g.transform.localScale + Text(g));
				break;
			case "tree":
				foreach (GameObject o in Engine.Active()) Console.WriteLine(Path(o) + Text(o));
				break;
			default:
				Console.WriteLine("commands: frames N | click PATH METHOD | tap X Y | pause | resume | show PATH | tree");
				break;
		}
	}

	// As a button would: the method on each component of an active object that has it.
	static void Click(string path, string method)
	{
		GameObject g = GameObject.Find(path);
		MonoBehaviour[] scripts = g == null ? new MonoBehaviour[0] : g.GetComponents<MonoBehaviour>().Where(c => c.GetType().GetMethod(method) != null).ToArray();
		if (scripts.Length == 0) Console.WriteLine("no active " + path + " with " + method);
		foreach (MonoBehaviour c in scripts) Engine.Call(c, method);
	}

	static string Path(GameObject g)
	{
		return g.transform.parent == null ? g.name : Path(g.transform.parent.gameObject) + "/" + g.name;
	}

	static string Text(GameObject g)
	{
		Text t = g.GetComponent<Text>();
		return t == null ? string.Empty : " \"" + t.text.Replace("\n", "\\n") + "\"";
	}
}
