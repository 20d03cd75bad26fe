// Stand-in for the cross-promotion ad server that sageata.cs asks (www.elritix.com/ads.php). It listens on 127.0.0.1 at the
// port it is given and answers every request that reaches it as an HTTP proxy itself, so no other machine is ever asked:
// ads.php?market_id=ID gets IMAGE_URL|MARKET_URL|ACCESS for a promoted app, and the image path gets a blank placeholder PNG.
//   dotnet run --project stubs/AdServer -- PORT
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class AdServer
{
	public const string Market = "market://details?id=com.example.penalty.champions";
	private static readonly byte[] Image = Convert.FromBase64String ("iVBORw0KGgoAAAANSUhEUgAAAEAAAAAgCAIAAAAt/+nTAAAAM0lEQVR42u3PMQ0AAAwDoPo33WrYuQQckD4XAQEBAQEBAQEBAQEBAQEBAQEBAQEBAYGrAX6h6VrZbbgHAAAAAElFTkSuQmCC");

	public static void Main (string[] args)
	{
		TcpListener listener = new TcpListener (IPAddress.Loopback, int.Parse (args[0]));
		listener.Start ();
		Console.WriteLine ("AdServer on http://127.0.0.1:" + args[0]);
		Serve (listener);
	}

	public static void Serve (TcpListener listener)
	{
		while (true) {
			using TcpClient client = listener.AcceptTcpClient ();
			using NetworkStream stream = client.GetStream ();
			StreamReader reader = new StreamReader (stream);
			string[] request = (reader.ReadLine () ?? "").Split (' ');
			while (!string.IsNullOrEmpty (reader.ReadLine ())) {
			}
			Uri url = request.Length > 1 && Uri.TryCreate (new Uri ("http://127.0.0.1/"), request[1], out Uri u) ? u : new Uri ("http://127.0.0.1/");
			byte[] body = url.AbsolutePath.EndsWith ("/ads.php") ? Encoding.ASCII.GetBytes ("http://" + url.Authority + "/promo.png|" + Market + "|1")
				: url.AbsolutePath == "/promo.png" ? Image : null;
			Console.WriteLine (request[0] + " " + url + (body == null ? " 404" : " 200"));
			string status = body == null ? "404 Not Found" : "200 OK";
			body ??= Encoding.ASCII.GetBytes ("not found");
			stream.Write (Encoding.ASCII.GetBytes ("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
			stream.Write (body);
		}
	}
}
