// Stand-in for the game's ranking and registration server: a small HTTP program on 127.0.0.1.
// _main.php registers a player (id=0 gets a new id as the whole reply) or answers a known player
// with "sale,wlb=…,pcr=…"; _rank.php keeps the scores it is sent and answers "rank,pos,count" then
// up to 11 rows of name, score, yyyy-mm-dd around the player. Arguments: port (8080), data file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Web;

public class GameServer
{
	public class Player
	{
		public int Id { get; set; }
		public string Name { get; set; } = "";
		public DateTime LastSeen { get; set; }
		/// <summary>Score and the day it was sent, by ranking ("RANK_PARK_A" … "RANK_EVENT_C").</summary>
		public Dictionary<string, Entry> Scores { get; set; } = new Dictionary<string, Entry>();
	}

	public class Entry
	{
		public int Score { get; set; }
		public DateTime Date { get; set; }
	}

	static readonly string[] Fields = { "scoreParkA", "scoreParkB", "scoreParkC", "scoreParkD", "scoreParkE", "scoreParkF", "scoreParkG", "scoreEventA", "scoreEventB", "scoreEventC" };
	static readonly string[] Ranks = { "RANK_PARK_A", "RANK_PARK_B", "RANK_PARK_C", "RANK_PARK_D", "RANK_PARK_E", "RANK_PARK_F", "RANK_PARK_G", "RANK_EVENT_A", "RANK_EVENT_B", "RANK_EVENT_C" };
	readonly Dictionary<int, Player> players = new Dictionary<int, Player>();
	readonly string dataFile;

	public GameServer(string dataFile)
	{
		this.dataFile = dataFile;
		if (dataFile != null && File.Exists(dataFile))
			foreach (var p in JsonSerializer.Deserialize<List<Player>>(File.ReadAllText(dataFile))) players[p.Id] = p;
	}

	public static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
		Start(port, args.Length > 1 ? args[1] : null);
		Console.WriteLine($"game server on http://127.0.0.1:{port}/");
		System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
	}

	/// <summary>Answers requests on 127.0.0.1:port on a background thread until the listener stops.</summary>
	public static HttpListener Start(int port, string dataFile)
	{
		var server = new GameServer(dataFile);
		var listener = new HttpListener();
		listener.Prefixes.Add($"http://127.0.0.1:{port}/");
		listener.Start();
		new System.Threading.Thread(() =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
				string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
				var form = HttpUtility.ParseQueryString(body);
				string reply;
				lock (server)
					reply = ctx.Request.Url.AbsolutePath.EndsWith("_main.php") ? server.Main(form)
						: ctx.Request.Url.AbsolutePath.EndsWith("_rank.php") ? server.Rank(form) : null;
				ctx.Response.StatusCode = reply == null ? 404 : 200;
				var bytes = Encoding.UTF8.GetBytes(reply ?? "");
				ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
				ctx.Response.Close();
			}
		}) { IsBackground = true }.Start();
		return listener;
	}

	Player Known(int id)
	{
		if (!players.TryGetValue(id, out var p)) players[id] = p = new Player { Id = id, LastSeen = DateTime.Now };
		return p;
	}

	/// <summary>Registration: a new id for id 0; else "sale,wlb=…,pcr=…" (pcr on a new day, wlb on a new week).</summary>
	public string Main(System.Collections.Specialized.NameValueCollection form)
	{
		int id = int.Parse(form["id"] ?? "0");
		var now = DateTime.Now;
		if (id == 0)
		{
			var p = Known(players.Count == 0 ? 1 : players.Keys.Max() + 1);
			Save();
			return p.Id.ToString();
		}
		var known = Known(id);
		bool newDay = known.LastSeen.Date < now.Date;
		bool newWeek = ISOWeek.GetYear(known.LastSeen) * 100 + ISOWeek.GetWeekOfYear(known.LastSeen) < ISOWeek.GetYear(now) * 100 + ISOWeek.GetWeekOfYear(now);
		known.LastSeen = now;
		Save();
		return $"1,wlb={(newWeek ? "true" : "false")},pcr={(newDay ? "true" : "false")}";
	}

	/// <summary>Ranking: keeps the scores sent, then answers the asked ranking around the player.</summary>
	public string Rank(System.Collections.Specialized.NameValueCollection form)
	{
		var p = Known(int.Parse(form["id"] ?? "0"));
		string rankPark = form["rankPark"] ?? "";
		if (!string.IsNullOrEmpty(form["name"])) p.Name = form["name"];
		for (int i = 0; i < Fields.Length; i++)
			if (form[Fields[i]] != null) p.Scores[Ranks[i]] = new Entry { Score = int.Parse(form[Fields[i]]), Date = DateTime.Now };
		if (form["score"] != null && Array.IndexOf(Ranks, rankPark) >= 0 && int.Parse(form["score"]) > 0
			&& (!p.Scores.TryGetValue(rankPark, out var old) || old.Score != int.Parse(form["score"])))
			p.Scores[rankPark] = new Entry { Score = int.Parse(form["score"]), Date = DateTime.Now };
		Save();

		// Time attack is a time: lower is better. Every other ranking is higher-is-better.
		var listed = players.Values.Where(q => q.Scores.TryGetValue(rankPark, out var e) && e.Score > 0);
		var list = (rankPark == "RANK_EVENT_A" ? listed.OrderBy(q => q.Scores[rankPark].Score) : listed.OrderByDescending(q => q.Scores[rankPark].Score)).ThenBy(q => q.Id).ToList();
		int at = list.IndexOf(p);
		// Eleven rows around the player (the top eleven when the player is not ranked).
		int first = at < 0 ? 0 : Math.Max(0, Math.Min(at - 5, list.Count - 11));
		var rows = list.Skip(first).Take(11).ToList();
		int pos = at < 0 ? rows.Count : at - first;
		var sb = new StringBuilder($"{first + pos + 1},{pos},{list.Count}");
		foreach (var q in rows) sb.Append($",{q.Name},{q.Scores[rankPark].Score},{q.Scores[rankPark].Date:yyyy-MM-dd}");
		return sb.ToString();
	}

	void Save()
	{
		if (dataFile != null) File.WriteAllText(dataFile, JsonSerializer.Serialize(players.Values.ToList()));
	}
}
