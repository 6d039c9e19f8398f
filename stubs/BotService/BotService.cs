// Stand-in for the dorlaRia IRC Bot Service, a host that can't be had here. It speaks the service's line
// protocol as obveRen reads it, over the bots folder it is given (a sub-folder a bot), and keeps each bot's
// loaded and connected state in memory: it compiles no bot and connects to no IRC server.
// Usage: mono BotService.exe BOTS_FOLDER [PORT]   (one manager at a time, on 127.0.0.1 only; PORT 6670 if none)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace dorlaRia
{
	public class BotService
	{
		private static String botsFolder;
		private static HashSet<String> loaded = new HashSet<String>();
		private static HashSet<String> connected = new HashSet<String>();

		public static void Main(String[] args)
		{
			botsFolder = args[0];
			TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 1 ? Int32.Parse(args[1]) : 6670);
			listener.Start();
			while(true)
			{
				using(TcpClient client = listener.AcceptTcpClient())
				{
					StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
					StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII);
					writer.NewLine = "\r\n";
					writer.AutoFlush = true;
					String request;
					while((request = reader.ReadLine()) != null && request != "CLOSE")
						writer.WriteLine(Answer(request));
				}
			}
		}

		private static String Answer(String request)
		{
			int colon = request.IndexOf(':');
			String command = request.Substring(0, colon + 1);
			String name = request.Substring(colon + 1);
			if(command == "GETSUBSTRUCT:")
			{
				StringBuilder reply = new StringBuilder();
				foreach(String bot in Directory.GetDirectories(botsFolder))
					reply.Append(bot + "\r\n" + String.Join("\r\n", Directory.GetFiles(bot)) + "\r\n");
				return reply + "EOF";
			}
			if(command == "ISLOADED:")
				return loaded.Contains(name) ? "YES" : "NO";
			if(command == "ISCONNECTED:")
				return connected.Contains(name) ? "YES" : "NO";
			if(command != "LOAD:" && command != "UNLOAD:" && command != "CONNECT:" && command != "DISCONNECT:")
				return "ERR";
			if(name.Length == 0 || !Directory.Exists(Path.Combine(botsFolder, name)))
				return "No such bot: " + name;
			if(command == "CONNECT:" && !loaded.Contains(name))
				return "The bot " + name + " is not loaded";
			if(command == "LOAD:")
				loaded.Add(name);
			else if(command == "CONNECT:")
				connected.Add(name);
			else
			{
				connected.Remove(name);
				if(command == "UNLOAD:")
					loaded.Remove(name);
			}
			return "OK";
		}
	}
}
