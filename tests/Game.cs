using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the example program does, on a save folder of its own and the game-server
// stand-in on a free port, with the game's statics as in a new process.
public class Game
{
	// Under the build output, new each test run.
	static readonly string Dir = Path.Combine(AppContext.BaseDirectory, "runs");
	public static readonly string ServerDir = Path.Combine(Dir, "server");
	public readonly string SaveDir = Directory.CreateDirectory(Path.Combine(Dir, Guid.NewGuid().ToString("N"))).FullName;

	static Game()
	{
		if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
		Directory.CreateDirectory(ServerDir);
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		string prefix = "http://localhost:" + ((IPEndPoint)l.LocalEndpoint).Port + "/";
		l.Stop();
		File.WriteAllText(Path.Combine(ServerDir, "ver.txt"), "ver2.0.0;");
		Environment.SetEnvironmentVariable("GAME_SERVER", prefix);
		Environment.SetEnvironmentVariable("http_proxy", prefix);
		new GameServer(prefix, ServerDir);
	}

	// prefs are saved before the start, as a former run would have left them.
	public Game(params string[] prefs)
	{
		File.WriteAllText(Path.Combine(ServerDir, "conf.txt"), "0");
		Application.persistentDataPath = SaveDir;
		for (int i = 0; i + 1 < prefs.Length; i += 2) PlayerPrefs.SetString(prefs[i], prefs[i + 1]);
		Restart();
	}

	// A new run on the same save.
	public void Restart()
	{
		Reset(typeof(SD));
		Reset(typeof(AppC.ItemStore));
		Engine.quit = false;
		Host.Start();
	}

	static void Reset(Type t)
	{
		foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		{
			if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, null);
		}
		// The runtime runs a type initializer once; a call of its own runs it again.
		DynamicMethod init = new DynamicMethod("init", null, Type.EmptyTypes, t.Module, true);
		ILGenerator il = init.GetILGenerator();
		il.Emit(OpCodes.Call, t.TypeInitializer);
		il.Emit(OpCodes.Ret);
		init.Invoke(null, null);
	}

	// Typed commands; returns what they print.
	public string Run(params string[] lines)
	{
		TextWriter old = Console.Out;
		StringWriter w = new StringWriter();
		Console.SetOut(w);
		try { foreach (string l in lines) Host.Run(l); }
		finally { Console.SetOut(old); }
		return w.ToString();
	}

	// The title's start button, and the frames of its fade.
	public Game Begin()
	{
		Run("click StartBTN StartButtonClick", "frames 200");
		Assert.True(SD.StartFlg);
		return this;
	}

	public GameObject Find(string path) { return Engine.Find(path, true); }

	public bool Active(string path) { return Find(path).activeInHierarchy; }

	public string Text(string path) { return Find(path).GetComponent<Text>().text; }

	public Vector2 Scale(string path) { return Find(path).transform.localScale; }

	// The first child of an object.
	public GameObject Child(string path) { return Find(path).transform.GetChild(0).gameObject; }

	// Commands, then what the screen shows.
	public string Screen(params string[] lines) { return Run(lines) + Run("tree"); }
}
