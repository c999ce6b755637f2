// Stand-in for the news server that CApplication.ShowSplash asks (http://splash.example/splashpmo.php).
// A tiny HTTP server on 127.0.0.1: every GET of /splashpmo.php (asked directly, or through it as
// the HTTP proxy, as http://splash.example/splashpmo.php) is answered with the text of the news
// file, "date|version|text"; anything else gets 404.
// Usage: SplashServer.exe <news file> [port, default 80]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

class SplashServer
{
	static void Main(string[] args)
	{
		int port = args.Length > 1 ? int.Parse(args[1]) : 80;
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.WriteLine("Serving " + args[0] + " on 127.0.0.1:" + port);
		while (true)
		{
			using (TcpClient client = listener.AcceptTcpClient())
			using (NetworkStream stream = client.GetStream())
			{
				StreamReader reader = new StreamReader(stream, Encoding.ASCII);
				string[] request = (reader.ReadLine() ?? "").Split(' ');
				// the rest of the request head is read and left
				while (!string.IsNullOrEmpty(reader.ReadLine())) { }
				string body = "", status = "404 Not Found";
				if (request[0] == "GET" && request.Length > 1 && request[1].Split('?')[0].EndsWith("/splashpmo.php"))
				{
					body = File.ReadAllText(args[0]);
					status = "200 OK";
				}
				byte[] data = Encoding.ASCII.GetBytes(body);
				byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + "\r\nContent-Type: text/plain\r\nContent-Length: " + data.Length + "\r\nConnection: close\r\n\r\n");
				stream.Write(head, 0, head.Length);
				stream.Write(data, 0, data.Length);
			}
		}
	}
}
