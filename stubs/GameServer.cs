// Stand-in for the game's server: serves the files of one folder (the version text, the store
// config) over HTTP on this machine.
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

public class GameServer
{
	readonly HttpListener listener = new HttpListener();

	public GameServer(string prefix, string folder)
	{
		listener.Prefixes.Add(prefix);
		listener.Start();
		Task.Run(async () =>
		{
			while (true)
			{
				HttpListenerContext ctx = await listener.GetContextAsync();
				string file = Path.Combine(folder, ctx.Request.Url.AbsolutePath.TrimStart('/'));
				byte[] body = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
				ctx.Response.StatusCode = File.Exists(file) ? 200 : 404;
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			}
		});
	}
}
