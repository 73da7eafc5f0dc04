// Stand-in for the game's nickname server, which can't be had here: a small HTTP program on
// 127.0.0.1 (port from the first argument, 8765 by default). It takes a POSTed form field "nick"
// and answers " 1" when the nick was free, keeping it as taken from then on, or " 0" when it was
// taken already; sendnike reads the second character.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

public static class NickServer
{
	public static void Main (string[] args) {
		int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
		HttpListener listener = Start(port);
		Console.WriteLine("nickname server on http://127.0.0.1:" + port + "/");
		Serve(listener);
	}

	public static HttpListener Start (int port) {
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		return listener;
	}

	// Answers requests until the listener is stopped.
	public static void Serve (HttpListener listener) {
		HashSet<string> taken = new HashSet<string>();
		while (listener.IsListening) {
			HttpListenerContext context;
			try { context = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
			string body = new StreamReader(context.Request.InputStream).ReadToEnd();
			string nick = null;
			foreach (string pair in body.Split('&')) {
				if (pair.StartsWith("nick=")) { nick = WebUtility.UrlDecode(pair.Substring(5)); }
			}
			string reply = nick == null ? "no nick" : taken.Add(nick) ? " 1" : " 0";
			Console.WriteLine("nick " + nick + ":" + reply);
			byte[] bytes = Encoding.UTF8.GetBytes(reply);
			context.Response.StatusCode = nick == null ? 400 : 200;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}
}
