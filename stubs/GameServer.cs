// Stand-in for the game's server: serves the files of one folder (the version text, the store
// config) over HTTP on this machine, to any host name on its port, and prints each post it takes
// (the ranking post reaches it through the http_proxy setting).
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

public class GameServer
{
	readonly HttpListener listener = new HttpListener();

	public GameServer(string prefix, string folder)
	{
		listener.Prefixes.Add("http://*:" + new Uri(prefix).Port + "/");
		listener.Start();
		Task.Run(async () =>
		{
			while (true)
			{
				HttpListenerContext ctx = await listener.GetContextAsync();
				if (ctx.Request.HttpMethod == "POST") Console.WriteLine("POST " + ctx.Request.RawUrl + " " + new StreamReader(ctx.Request.InputStream).ReadToEnd());
				string file = Path.Combine(folder, ctx.Request.Url.AbsolutePath.TrimStart('/'));
				byte[] body = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
				ctx.Response.StatusCode = File.Exists(file) ? 200 : 404;
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			}
		});
	}
}
