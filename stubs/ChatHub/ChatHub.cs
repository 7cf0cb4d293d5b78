// STAND-IN for the game's chat server: a plain console program in place of its SignalR chat hub,
// whose server can't be had (SignalR's server packages are not served). It speaks just enough of
// the SignalR 2 protocol for Microsoft.AspNet.SignalR.Client 2.4.2 (negotiate, connect, start,
// send, poll, abort; server-sent events or long polling) and relays ChatForm's hub calls between
// chat windows: Connect, GetClients and Disconnect come back as "clients" (the connected names),
// Send as "broadcast" (name, text) to everyone. It keeps nothing.
// Address: ApplicationProperties.HubConnectionString, http://127.0.0.1:8000/ (an argument such
// as http://127.0.0.1:8001/ listens elsewhere). Start (see the README):
//   dotnet build stubs/ChatHub && mono stubs/ChatHub/bin/Debug/net48/ChatHub.exe
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

class ChatClient
{
	public string Token;
	public string Hub;
	public string Name;
	public readonly BlockingCollection<string> Outbox = new BlockingCollection<string>();
}

static class ChatHub
{
	static readonly List<ChatClient> clients = new List<ChatClient>();
	static int cursor;

	static void Main(string[] args)
	{
		string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8000/";
		var listener = new HttpListener();
		listener.Prefixes.Add(prefix);
		listener.Start();
		Console.WriteLine("Chat hub stand-in listening at " + prefix + "signalr");
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			new Thread(() => Handle(context)) { IsBackground = true }.Start();
		}
	}

	static void Handle(HttpListenerContext context)
	{
		try
		{
			var query = context.Request.QueryString;
			string action = context.Request.Url.AbsolutePath.TrimEnd('/');
			action = action.Substring(action.LastIndexOf('/') + 1);
			ChatClient client = Find(query["connectionToken"]);
			switch (action)
			{
				case "negotiate":
					string token = Guid.NewGuid().ToString();
					Reply(context, new { Url = "/signalr", ConnectionToken = token, ConnectionId = token, KeepAliveTimeout = 20.0, DisconnectTimeout = 30.0, ConnectionTimeout = 110.0, TryWebSockets = false, ProtocolVersion = "1.5", TransportConnectTimeout = 5.0, LongPollDelay = 0.0 });
					return;
				case "connect":
				case "reconnect":
					if (client == null)
					{
						client = new ChatClient { Token = query["connectionToken"], Hub = (string)JArray.Parse(query["connectionData"])[0]["Name"] };
						lock (clients)
							clients.Add(client);
					}
					if (query["transport"] == "serverSentEvents")
						Stream(context, client);
					else
						Reply(context, new { C = "d-" + cursor, S = 1, M = new object[0] });
					return;
				case "poll":
					Poll(context, client);
					return;
				case "start":
					Reply(context, new { Response = "started" });
					return;
				case "ping":
					Reply(context, new { Response = "pong" });
					return;
				case "send":
					string body = new StreamReader(context.Request.InputStream).ReadToEnd();
					JObject call = JObject.Parse(WebUtility.UrlDecode(body.Substring(body.IndexOf("data=") + 5)));
					Invoke(client, (string)call["M"], call["A"].Select(a => (string)a).ToArray());
					Reply(context, new { I = (string)call["I"] });
					return;
				case "abort":
					Leave(client);
					Reply(context, new { });
					return;
			}
			context.Response.StatusCode = 404;
			context.Response.Close();
		}
		catch (Exception e)
		{
			Console.WriteLine(e.Message);
			try { context.Response.StatusCode = 500; context.Response.Close(); } catch { }
		}
	}

	// The hub methods ChatForm invokes.
	static void Invoke(ChatClient caller, string method, string[] args)
	{
		Console.WriteLine(method + "(" + string.Join(", ", args) + ")");
		switch (method)
		{
			case "Connect":
				caller.Name = args[1];
				SendClients(null);
				break;
			case "GetClients":
				SendClients(caller);
				break;
			case "Send":
				foreach (ChatClient c in Snapshot())
					Call(c, "broadcast", args[1], args[2]);
				break;
			case "Disconnect":
				caller.Name = null;
				SendClients(null);
				break;
		}
	}

	// The connected names to one client, or to all when to is null.
	static void SendClients(ChatClient to)
	{
		List<ChatClient> all = Snapshot();
		string[] names = all.Where(c => c.Name != null).Select(c => c.Name).ToArray();
		foreach (ChatClient c in all.Where(c => to == null || c == to))
			Call(c, "clients", (object)names);
	}

	static void Call(ChatClient c, string method, params object[] args)
	{
		try
		{
			c.Outbox.Add(JsonConvert.SerializeObject(new { H = c.Hub, M = method, A = args }));
		}
		catch (InvalidOperationException)
		{
			// the client has gone
		}
	}

	static void Leave(ChatClient client)
	{
		if (client == null)
			return;
		lock (clients)
			clients.Remove(client);
		client.Outbox.CompleteAdding();
		if (client.Name != null)
			SendClients(null);
	}

	// Server-sent events: the stream stays open and carries each message as it comes.
	static void Stream(HttpListenerContext context, ChatClient client)
	{
		context.Response.ContentType = "text/event-stream";
		context.Response.SendChunked = true;
		var writer = new StreamWriter(context.Response.OutputStream, new UTF8Encoding(false));
		try
		{
			writer.Write("data: initialized\n\n");
			writer.Write("data: " + JsonConvert.SerializeObject(new { C = "d-" + cursor, S = 1, M = new object[0] }) + "\n\n");
			writer.Flush();
			while (!client.Outbox.IsCompleted)
			{
				string message;
				writer.Write("data: " + (client.Outbox.TryTake(out message, 10000) ? Wrap(message) : "{}") + "\n\n");
				writer.Flush();
			}
			writer.Close();
		}
		catch (Exception)
		{
			Leave(client);
		}
	}

	// Long polling: each poll waits for messages, or answers empty after a while.
	static void Poll(HttpListenerContext context, ChatClient client)
	{
		var messages = new List<string>();
		string message;
		if (client != null && client.Outbox.TryTake(out message, 20000))
		{
			messages.Add(message);
			while (client.Outbox.TryTake(out message))
				messages.Add(message);
		}
		WriteJson(context, "{\"C\":\"d-" + Interlocked.Increment(ref cursor) + "\",\"M\":[" + string.Join(",", messages) + "]}");
	}

	static string Wrap(string message)
	{
		return "{\"C\":\"d-" + Interlocked.Increment(ref cursor) + "\",\"M\":[" + message + "]}";
	}

	static ChatClient Find(string token)
	{
		lock (clients)
			return clients.FirstOrDefault(c => c.Token == token);
	}

	static List<ChatClient> Snapshot()
	{
		lock (clients)
			return clients.ToList();
	}

	static void Reply(HttpListenerContext context, object value)
	{
		WriteJson(context, JsonConvert.SerializeObject(value));
	}

	static void WriteJson(HttpListenerContext context, string json)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(json);
		context.Response.ContentType = "application/json; charset=UTF-8";
		context.Response.ContentLength64 = bytes.Length;
		context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		context.Response.Close();
	}
}
