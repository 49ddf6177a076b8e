// Stand-in for the game's server: keeps uploaded profiles and backups in a folder and answers with the queued messages (once per profile).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using ProtoBuf;
using SuperPuckJamData;

int port = 5055;
string dir = ".";
for (int i = 0; i + 1 < args.Length; i++)
{
	if (args[i] == "--port") port = int.Parse(args[i + 1]);
	if (args[i] == "--dir") dir = args[i + 1];
}
Start(port, dir);
Console.WriteLine("listening on http://127.0.0.1:" + port);
Thread.Sleep(Timeout.Infinite);

public partial class Program
{
	// Serves on 127.0.0.1:port from a background thread (tests start it in-process); Stop() on the listener ends it.
	public static HttpListener Start(int port, string dir)
	{
		Directory.CreateDirectory(Path.Combine(dir, "profiles"));
		Directory.CreateDirectory(Path.Combine(dir, "backups"));
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		new Thread(() => Serve(listener, dir)) { IsBackground = true }.Start();
		return listener;
	}

	static void Serve(HttpListener listener, string dir)
	{
		SuperPuckJamDataSerializer model = new SuperPuckJamDataSerializer();
		while (true)
		{
			HttpListenerContext ctx;
			try { ctx = listener.GetContext(); }
			catch (Exception) { return; } // stopped
			string method = ctx.Request.HttpMethod, path = ctx.Request.Url.AbsolutePath;
			string[] parts = path.Trim('/').Split('/');
			int status = 200;
			string note = "";
			byte[] answer = new byte[0];
			try
			{
				if (method == "GET" && path == "/")
				{
					answer = Encoding.UTF8.GetBytes("ok");
				}
				else if (method == "POST" && parts.Length == 2 && (parts[0] == "profile" || parts[0] == "backup" || parts[0] == "backupmanual"))
				{
					MemoryStream body = new MemoryStream();
					ctx.Request.InputStream.CopyTo(body);
					if (parts[0] == "profile")
					{
						File.WriteAllBytes(Path.Combine(dir, "profiles", parts[1] + ".dat"), body.ToArray());
						// Each queued message goes once to each profile (by serverId); the ids sent are kept beside the profile.
						string sentFile = Path.Combine(dir, "profiles", parts[1] + ".sent");
						List<string> sent = File.Exists(sentFile) ? new List<string>(File.ReadAllLines(sentFile)) : new List<string>();
						List<ActiveMessage> messages = ReadMessages(Path.Combine(dir, "messages.json")).FindAll(m => !sent.Contains(m.serverId ?? ""));
						File.AppendAllLines(sentFile, messages.ConvertAll(m => m.serverId ?? ""));
						MemoryStream output = new MemoryStream();
						foreach (ActiveMessage m in messages)
						{
							model.SerializeWithLengthPrefix(output, m, typeof(ActiveMessage), PrefixStyle.Base128, 1);
						}
						answer = output.ToArray();
						note = " (" + messages.Count + " messages)";
					}
					else
					{
						string name = parts[1] + "-" + parts[0] + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".dat";
						File.WriteAllBytes(Path.Combine(dir, "backups", name), body.ToArray());
						note = " -> backups/" + name;
					}
				}
				else
				{
					status = 404;
				}
			}
			catch (Exception e)
			{
				status = 500;
				note = " " + e.Message;
			}
			Console.WriteLine(method + " " + path + " " + status + note);
			ctx.Response.StatusCode = status;
			ctx.Response.ContentLength64 = answer.Length;
			ctx.Response.OutputStream.Write(answer, 0, answer.Length);
			ctx.Response.Close();
		}
	}

	// messages.json: an array of objects keyed by ActiveMessage's field names; a missing "active" means true.
	static List<ActiveMessage> ReadMessages(string file)
	{
		List<ActiveMessage> list = new List<ActiveMessage>();
		if (!File.Exists(file)) return list;
		JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
		using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file));
		foreach (JsonElement el in doc.RootElement.EnumerateArray())
		{
			ActiveMessage m = el.Deserialize<ActiveMessage>(options);
			if (!el.TryGetProperty("active", out _)) m.active = true;
			list.Add(m);
		}
		return list;
	}
}
