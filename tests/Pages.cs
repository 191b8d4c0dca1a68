/*
 * Runs one HttpListener on a free loopback port, started on the first Serve and shared by every
 * test. It answers from a path-to-page map that Serve fills; unknown paths get a 404 with an empty
 * body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// Serves fixture pages from 127.0.0.1 under paths that carry the site's address
    /// (http://127.0.0.1:PORT/s.taobao.com/search?q=x), since the grabbers branch on the address.
    /// </summary>
    static class Pages
    {
        /// <summary>
        /// Keys are absolute paths with a leading slash. The map is locked because the listener
        /// thread reads it while tests write to it.
        /// </summary>
        static readonly Dictionary<string, string> pages = new Dictionary<string, string>();
        static string prefix;

        /// <summary>Serves the fixture at the path (the part before any '?') and returns the page's address.</summary>
        public static string Serve(string pathAndQuery, string fixture)
        {
            Start();
            lock (pages)
            {
                // The query is dropped, so any query serves the same page. Serving the same path
                // again replaces that page.
                pages["/" + pathAndQuery.Split('?')[0]] = File.ReadAllText(Fixture(fixture));
            }
            return prefix + pathAndQuery;
        }

        public static string Fixture(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fixtures", name);
        }

        /// <summary>
        /// Port 0 lets the system choose a port; the probe is stopped so the caller can bind the
        /// returned port.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static void Start()
        {
            if (prefix != null) return;
            prefix = "http://127.0.0.1:" + FreePort() + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            // A background thread answers one request at a time and does not keep the test process
            // alive.
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext c = listener.GetContext();
                    string body;
                    lock (pages)
                    {
                        pages.TryGetValue(c.Request.Url.AbsolutePath, out body);
                    }
                    // Every response is labelled as UTF-8 HTML, which matches the UTF-8 bytes
                    // written below it.
                    c.Response.StatusCode = body == null ? 404 : 200;
                    c.Response.ContentType = "text/html; charset=utf-8";
                    byte[] data = Encoding.UTF8.GetBytes(body ?? "");
                    c.Response.OutputStream.Write(data, 0, data.Length);
                    c.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }
    }
}
