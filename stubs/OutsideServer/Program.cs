// Stand-in for the outside servers that cannot be had here (stubs/):
//  - www.dataoke.com/php-api/gettpl?gid=N  answers the goods' Taobao item link, from a table file;
//  - www.norradex.com (the maker's site)   answers the update query and serves the release zip,
//                                          from a release folder.
// The programs reach it through the http_proxy setting (Mono's web requests go through it for
// http hosts and leave loopback alone), so it takes proxy-style requests on 127.0.0.1.
//
//   mono OutsideServer.exe PORT TABLE_FILE RELEASE_FOLDER
//
// TABLE_FILE: one "gid itemid" pair a line. RELEASE_FOLDER: version.txt (the newest version) and
// <appid>.zip for each app that has a release.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace OutsideServer
{
    static class Program
    {
        static Dictionary<string, string> table = new Dictionary<string, string>();
        static string release;

        static void Main(string[] args)
        {
            foreach (string line in File.ReadAllLines(args[1]))
            {
                string[] pair = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (pair.Length == 2) table[pair[0]] = pair[1];
            }
            release = args[2];
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string[] request = (reader.ReadLine() ?? "").Split(' ');
                    string host = "";
                    for (string header = reader.ReadLine(); !string.IsNullOrEmpty(header); header = reader.ReadLine())
                    {
                        if (header.StartsWith("Host:", StringComparison.OrdinalIgnoreCase)) host = header.Substring(5).Trim();
                    }
                    // a proxy request names the whole address; a direct one only its path
                    Uri url = request.Length > 1 && request[1].StartsWith("http://") ? new Uri(request[1]) : new Uri("http://" + host + (request.Length > 1 ? request[1] : "/"));
                    byte[] body = Answer(url);
                    string head = (body == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK") + "\r\nContent-Length: " + (body ?? new byte[0]).Length
                        + "\r\nContent-Type: " + (url.AbsolutePath.EndsWith(".zip") ? "application/zip" : "text/html; charset=utf-8") + "\r\nConnection: close\r\n\r\n";
                    byte[] headBytes = Encoding.ASCII.GetBytes(head);
                    stream.Write(headBytes, 0, headBytes.Length);
                    if (body != null) stream.Write(body, 0, body.Length);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        static byte[] Answer(Uri url)
        {
            var query = HttpUtility.ParseQueryString(url.Query);
            Console.WriteLine(url);
            if (url.Host == "www.dataoke.com" && url.AbsolutePath == "/php-api/gettpl")
            {
                string item;
                string tpl = table.TryGetValue(query["gid"] ?? "", out item) ? "<a href=\\\"https://item.taobao.com/item.htm?id=" + item + "\\\">" : "";
                return Encoding.UTF8.GetBytes("{\"status\":0,\"data\":{\"tpl\":\"" + tpl + "\"}}");
            }
            if (url.Host == "www.norradex.com" && url.AbsolutePath == "/api/version.php")
            {
                string zip = Path.Combine(release, Path.GetFileName(query["appid"] ?? "") + ".zip");
                if (!File.Exists(zip)) return null;
                string version = File.ReadAllText(Path.Combine(release, "version.txt")).Trim();
                return Encoding.UTF8.GetBytes(version + "|http://www.norradex.com/download/" + Path.GetFileName(zip));
            }
            if (url.Host == "www.norradex.com" && url.AbsolutePath.StartsWith("/download/"))
            {
                string zip = Path.Combine(release, Path.GetFileName(url.AbsolutePath));
                return File.Exists(zip) ? File.ReadAllBytes(zip) : null;
            }
            return null;
        }
    }
}
