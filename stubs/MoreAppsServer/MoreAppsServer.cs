// Stand-in for the more-apps web server, which can't be had here. It listens on 127.0.0.1 only and
// answers the game's proxy-form GET for /rest_api/get_more_apps?AppID=N with the apps of apps.json,
// all but the asking app.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Web;

public static class MoreAppsServer
{
	public static void Main (string[] args)
	{
		TcpListener listener = new TcpListener (IPAddress.Loopback, int.Parse (args[0]));
		listener.Start ();
		Console.WriteLine ("More apps server listening on " + listener.LocalEndpoint);
		Serve (listener);
	}

	public static void Serve (TcpListener listener)
	{
		while (true) {
			using (TcpClient client = listener.AcceptTcpClient ()) {
				NetworkStream stream = client.GetStream ();
				StreamReader reader = new StreamReader (stream);
				string[] request = (reader.ReadLine () ?? "").Split (' ');
				while (!string.IsNullOrEmpty (reader.ReadLine ())) {
				}
				Uri url = request.Length == 3 ? new Uri (new Uri ("http://localhost"), request[1]) : null;
				bool found = request[0] == "GET" && url != null && url.AbsolutePath == "/rest_api/get_more_apps";
				byte[] body = Encoding.UTF8.GetBytes (found ? Apps (HttpUtility.ParseQueryString (url.Query)["AppID"]) : "Not found");
				stream.Write (Encoding.ASCII.GetBytes ("HTTP/1.1 " + (found ? "200 OK" : "404 Not Found") + "\r\nContent-Type: application/json\r\nContent-Length: "
					+ body.Length + "\r\nConnection: close\r\n\r\n"));
				stream.Write (body);
			}
		}
	}

	static string Apps (string appId)
	{
		JsonArray apps = JsonNode.Parse (File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "apps.json"))).AsArray ();
		JsonNode[] others = apps.Where (app => app["AppID"].ToString () != appId).Select (app => app.DeepClone ()).ToArray ();
		return new JsonObject { ["Data"] = new JsonArray (others) }.ToJsonString ();
	}
}
