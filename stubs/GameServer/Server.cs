// Stand-in for the game's web server (not the real one). It answers the four requests the game's
// scripts send through WWW (UDB.WebAccess), in the reply formats they parse at fixed positions.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace GameServer
{
	public sealed class Server
	{
		// Upload the player sent: the guid of the sending device and the Base64 of its CDB.dat.
		public sealed class Upload { public string Guid; public string Cdb; }
		// Bug report from the library screen: the keyword typed in and the Base64 of CDB.dat.
		public sealed class Report { public string Keyword; public string Cdb; }

		// CVerChk cuts this many characters before the version (Substring(sw)) for each edition.
		static readonly Dictionary<string, string> VerPrefix = new Dictionary<string, string> {
			{ "winfree", "VER" }, { "winfull", "LATEST_VER: " },
			{ "andfree", "LATEST_VER: " }, { "andfull", "LATEST_VER: " },
			{ "iosfree", "VERSION:" }, { "iosfull", "VERSION:" },
		};
		const string KeywordChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

		public readonly string BaseUrl;
		public readonly string Version;
		public readonly Dictionary<string, Upload> Uploads = new Dictionary<string, Upload>();    // keyword -> upload
		public readonly List<Report> Reports = new List<Report>();
		readonly HttpListener listener = new HttpListener();
		readonly Random random = new Random();

		Server(int port, string version)
		{
			BaseUrl = "http://127.0.0.1:" + port;
			Version = version;
			listener.Prefixes.Add(BaseUrl + "/");
		}

		// Port 0 takes a free port on 127.0.0.1. The requests are served one at a time on a background thread.
		public static Server Start(int port, string version)
		{
			if (port == 0) {
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			Server server = new Server(port, version ?? "1.00");
			server.listener.Start();
			new Thread(server.Loop) { IsBackground = true, Name = "GameServer" }.Start();
			return server;
		}

		public void Stop() { listener.Close(); }

		void Loop()
		{
			while (true) {
				HttpListenerContext ctx;
				try { ctx = listener.GetContext(); } catch (Exception) { return; }    // closed by Stop
				string reply;
				int status = 200;
				lock (this) { reply = Answer(ctx.Request, ref status); }
				byte[] body = Encoding.UTF8.GetBytes(reply);
				ctx.Response.StatusCode = status;
				ctx.Response.ContentType = "text/plain; charset=utf-8";
				ctx.Response.ContentLength64 = body.Length;
				try { ctx.Response.OutputStream.Write(body, 0, body.Length); ctx.Response.Close(); } catch (Exception) { }
			}
		}

		string Answer(HttpListenerRequest req, ref int status)
		{
			string path = req.Url.AbsolutePath.TrimEnd('/');
			NameValueCollection form = new NameValueCollection();
			if (req.HasEntityBody) {
				using (StreamReader r = new StreamReader(req.InputStream, Encoding.UTF8)) { form = HttpUtility.ParseQueryString(r.ReadToEnd()); }
			}
			string guid = form["guid"] ?? string.Empty;
			string cdb = form["cdb"] ?? string.Empty;
			if (req.HttpMethod == "POST" && path == "/config/upload") {
				string keyword;
				do { keyword = NewKeyword(); } while (Uploads.ContainsKey(keyword));
				Uploads[keyword] = new Upload { Guid = guid, Cdb = cdb };
				Log(req, "guid=" + guid + " cdb=" + cdb.Length + " chars -> keyword " + keyword);
				return "{\"result\":1,\"keyword\":\"" + keyword + "\"}";
			}
			if (req.HttpMethod == "POST" && path == "/config/download") {
				string keyword = form["move_cd"] ?? string.Empty;
				Upload up;
				bool found = Uploads.TryGetValue(keyword, out up);
				Log(req, "guid=" + guid + " move_cd=" + keyword + (found ? " -> " + up.Cdb.Length + " chars" : " -> unknown"));
				if (!found) { return "{\"result\":0}"; }
				return "{\"result\":1,\"cdb\":\"" + up.Cdb.Replace("/", "\\/") + "\"}";
			}
			if (req.HttpMethod == "POST" && path == "/library/report") {
				string keyword = form["keyword"] ?? string.Empty;
				// the library asks for eight capital letters; anything else is refused and not stored
				if (!System.Text.RegularExpressions.Regex.IsMatch(keyword, "^[A-Z]{8}$")) {
					Log(req, "keyword=" + keyword + " refused");
					return "{\"result\":0}";
				}
				Reports.Add(new Report { Keyword = keyword, Cdb = cdb });
				Log(req, "keyword=" + keyword + " cdb=" + cdb.Length + " chars (report " + Reports.Count + ")");
				return "{\"result\":1}";
			}
			string prefix;
			if (req.HttpMethod == "GET" && path.StartsWith("/verchk/") && VerPrefix.TryGetValue(path.Substring(8), out prefix)) {
				Log(req, "id=" + req.QueryString["id"] + " -> " + Version);
				return prefix + Version;
			}
			status = 404;
			Log(req, "not found");
			return string.Empty;
		}

		string NewKeyword()
		{
			char[] c = new char[8];
			for (int i = 0; i < c.Length; i++) { c[i] = KeywordChars[random.Next(KeywordChars.Length)]; }
			return new string(c);
		}

		static void Log(HttpListenerRequest req, string what) { Console.WriteLine("[GameServer] " + req.HttpMethod + " " + req.Url.AbsolutePath + " " + what); }
	}
}
