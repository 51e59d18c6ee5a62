// Stand-in for the game's save server: a small HTTP server on 127.0.0.1 that keeps players and their
// saves in memory. POST forms (application/x-www-form-urlencoded):
//   /dragonkeepers/check.php (uid, p, sid?, sun?) -> "id;token;1" (a save is stored) or "id;token;0",
//     registering a player it does not know;
//   /dragonkeepers/save.php (id, t, d) -> stores d when the token matches, else 403;
//   /dragonkeepers/load.php (id, t) -> the stored d; 403 for a wrong token, 404 when nothing is stored.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace GameServer {
	public class SaveServer {
		private class Player {
			public int id;
			public string token;
			public string uid;
			public string sid;
			public string socialName;
			public string save;
		}

		private readonly Dictionary<int, Player> players = new Dictionary<int, Player>();
		private HttpListener listener;
		private Thread thread;

		public int Port { get; private set; }

		// Port 0 picks a free port.
		public void Start(int port) {
			if (port == 0) {
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			Port = port;
			listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop() {
			if (listener == null) {
				return;
			}
			listener.Close();
			thread.Join();
			listener = null;
			thread = null;
		}

		private void Serve() {
			HttpListener l = listener;
			while (true) {
				HttpListenerContext context;
				try {
					context = l.GetContext();
				} catch (Exception) {
					return; // closed
				}
				try {
					Handle(context);
				} catch (Exception e) {
					Console.Error.WriteLine("save server: " + e.Message);
					try {
						Reply(context, 500, "error");
					} catch (Exception) {
					}
				}
			}
		}

		private void Handle(HttpListenerContext context) {
			if (context.Request.HttpMethod != "POST") {
				Reply(context, 405, "POST only");
				return;
			}
			Dictionary<string, string> form = ReadForm(context.Request);
			switch (context.Request.Url.AbsolutePath) {
				case "/dragonkeepers/check.php":
					Check(context, form);
					break;
				case "/dragonkeepers/save.php":
					Save(context, form);
					break;
				case "/dragonkeepers/load.php":
					Load(context, form);
					break;
				default:
					Reply(context, 404, "not found");
					break;
			}
		}

		private void Check(HttpListenerContext context, Dictionary<string, string> form) {
			string uid = Field(form, "uid");
			string sid = Field(form, "sid");
			if (uid == string.Empty) {
				Reply(context, 400, "uid missing");
				return;
			}
			// The device first; a signed-in player on a new device by the social id.
			Player player = null;
			foreach (Player p in players.Values) {
				if (p.uid == uid) {
					player = p;
					break;
				}
			}
			if (player == null && sid != string.Empty) {
				foreach (Player p in players.Values) {
					if (p.sid == sid) {
						player = p;
						break;
					}
				}
			}
			if (player == null) {
				player = new Player();
				player.id = players.Count + 1;
				player.token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
				player.uid = uid;
				players[player.id] = player;
			}
			if (sid != string.Empty) {
				player.sid = sid;
				player.socialName = Field(form, "sun");
			}
			Reply(context, 200, player.id + ";" + player.token + ";" + (player.save != null ? 1 : 0));
		}

		private void Save(HttpListenerContext context, Dictionary<string, string> form) {
			Player player = Authorize(context, form);
			if (player == null) {
				return;
			}
			if (!form.ContainsKey("d")) {
				Reply(context, 400, "d missing");
				return;
			}
			player.save = form["d"];
			Reply(context, 200, "1");
		}

		private void Load(HttpListenerContext context, Dictionary<string, string> form) {
			Player player = Authorize(context, form);
			if (player == null) {
				return;
			}
			if (player.save == null) {
				Reply(context, 404, "no save");
				return;
			}
			Reply(context, 200, player.save);
		}

		// The player whose id and token match, or null after answering 403.
		private Player Authorize(HttpListenerContext context, Dictionary<string, string> form) {
			int id;
			Player player;
			if (int.TryParse(Field(form, "id"), out id) && players.TryGetValue(id, out player) && player.token == Field(form, "t")) {
				return player;
			}
			Reply(context, 403, "wrong id or token");
			return null;
		}

		private static string Field(Dictionary<string, string> form, string key) {
			string value;
			return form.TryGetValue(key, out value) ? value : string.Empty;
		}

		private static Dictionary<string, string> ReadForm(HttpListenerRequest request) {
			Dictionary<string, string> form = new Dictionary<string, string>();
			string body;
			using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8)) {
				body = reader.ReadToEnd();
			}
			foreach (string pair in body.Split('&')) {
				if (pair == string.Empty) {
					continue;
				}
				int eq = pair.IndexOf('=');
				string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
				form[key] = eq < 0 ? string.Empty : WebUtility.UrlDecode(pair.Substring(eq + 1));
			}
			return form;
		}

		private static void Reply(HttpListenerContext context, int status, string text) {
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			context.Response.StatusCode = status;
			context.Response.ContentType = "text/plain; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}

	static class Program {
		public static int Main(string[] args) {
			int port = 8080;
			string setting = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
			if (!string.IsNullOrEmpty(setting) && !int.TryParse(setting, out port)) {
				Console.Error.WriteLine("usage: GameServer [port]   (or GAME_SERVER_PORT; default 8080)");
				return 2;
			}

			SaveServer server = new SaveServer();
			server.Start(port);
			Console.WriteLine("Save server stand-in listening on http://127.0.0.1:" + server.Port + "/");

			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (sender, e) => {
				e.Cancel = true;
				stop.Set();
			};
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
			stop.WaitOne();
			server.Stop();
			return 0;
		}
	}
}
