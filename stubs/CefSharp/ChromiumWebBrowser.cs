// Stand-in for CefSharp.WinForms.ChromiumWebBrowser (stubs/): it fetches pages and keeps their
// source, address, history and cookies. It draws nothing and runs no script.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        static readonly CookieContainer cookies = new CookieContainer();
        static readonly List<Cookie> received = new List<Cookie>();

        readonly List<string> history = new List<string>();
        int current = -1;
        int loads;
        Frame mainFrame = new Frame("", "");

        public event EventHandler<AddressChangedEventArgs> AddressChanged;
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public string Address { get; private set; }
        public BrowserSettings BrowserSettings { get; set; }
        /// <summary>
        /// This stub stores the handler but never calls it, since it opens no popups; CefSharp
        /// calls OnBeforePopup when a page asks for a new window.
        /// </summary>
        public ILifeSpanHandler LifeSpanHandler { get; set; }

        public ChromiumWebBrowser(string address)
        {
            Address = "";
            Load(address);
        }

        /// <summary>Fetches the page on a worker thread, as the real browser loads off the UI thread.</summary>
        public void Load(string url)
        {
            lock (history)
            {
                history.RemoveRange(current + 1, history.Count - current - 1);
                history.Add(url);
                current = history.Count - 1;
            }
            Navigate(url);
        }

        public void Back()
        {
            Move(-1);
        }

        public void Forward()
        {
            Move(1);
        }

        public Frame GetMainFrame()
        {
            return mainFrame;
        }

        void Move(int step)
        {
            string url;
            lock (history)
            {
                if (current + step < 0 || current + step >= history.Count) return;
                current += step;
                url = history[current];
            }
            Navigate(url);
        }

        void Navigate(string url)
        {
            int load = Interlocked.Increment(ref loads);
            new Thread(() =>
            {
                string source = Fetch(url);
                if (load != loads) return; // a later load has taken over
                mainFrame = new Frame(url, source);
                Address = url;
                try
                {
                    AddressChanged?.Invoke(this, new AddressChangedEventArgs { Address = url });
                    FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs { Browser = new Browser { MainFrame = mainFrame } });
                }
                catch (Exception)
                {
                    // a handler's failure (say, its window has closed) stays in the handler
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>The page's source; a page that cannot be fetched is an empty page.</summary>
        static string Fetch(string url)
        {
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Timeout = 20000;
                HttpWebRequest http = request as HttpWebRequest;
                if (http != null)
                {
                    http.CookieContainer = cookies;
                    http.UserAgent = "Mozilla/5.0";
                }
                using (WebResponse response = request.GetResponse())
                {
                    Encoding encoding = Encoding.UTF8;
                    HttpWebResponse httpResponse = response as HttpWebResponse;
                    if (httpResponse != null)
                    {
                        Keep(httpResponse.Cookies);
                        try
                        {
                            // CharacterSet falls back to Latin-1 when the server names no charset
                            if ((httpResponse.ContentType ?? "").Contains("charset")) encoding = Encoding.GetEncoding(httpResponse.CharacterSet);
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
                // CefSharp reports a failed load through its LoadError event; this stub raises no
                // such event and finishes the load with the empty source.
                return "";
            }
        }

        static void Keep(CookieCollection got)
        {
            lock (received)
            {
                foreach (System.Net.Cookie c in got)
                {
                    received.RemoveAll(r => r.Name == c.Name && r.Domain == c.Domain);
                    received.Add(new Cookie { Name = c.Name, Value = c.Value, Domain = c.Domain });
                }
            }
        }

        internal static List<Cookie> ReceivedCookies()
        {
            lock (received)
            {
                return received.ToList();
            }
        }
    }
}
