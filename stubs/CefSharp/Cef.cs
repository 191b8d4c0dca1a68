// Stand-in for CefSharp (stubs/): only the members the program calls. No rendering, no script.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CefSharp
{
    public enum CefState
    {
        Default,
        Enabled,
        Disabled
    }

    /// <summary>Settings are kept as set; the stand-in does not apply them.</summary>
    public class BrowserSettings
    {
        public CefState FileAccessFromFileUrls { get; set; }
        public CefState UniversalAccessFromFileUrls { get; set; }
        public CefState WebSecurity { get; set; }
        public string AcceptLanguageList { get; set; }
    }

    public class Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Domain { get; set; }
    }

    public interface ICookieVisitor : IDisposable
    {
        bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie);
    }

    /// <summary>Handles a page's request for a new window.</summary>
    public interface ILifeSpanHandler
    {
        /// <summary>Return true when the handler has dealt with the popup itself.</summary>
        bool OnBeforePopup(WinForms.ChromiumWebBrowser browser, string targetUrl);
    }

    public class CookieManager
    {
        /// <summary>Hands every cookie the stand-in has received to the visitor.</summary>
        public bool VisitAllCookies(ICookieVisitor visitor)
        {
            List<Cookie> cookies = WinForms.ChromiumWebBrowser.ReceivedCookies();
            for (int i = 0; i < cookies.Count; i++)
            {
                bool delete = false;
                if (!visitor.Visit(cookies[i], i, cookies.Count, ref delete)) break;
            }
            visitor.Dispose();
            return true;
        }
    }

    public static class Cef
    {
        static readonly CookieManager manager = new CookieManager();

        /// <summary>Nothing to do here.</summary>
        public static void EnableHighDPISupport()
        {
        }

        public static CookieManager GetGlobalCookieManager()
        {
            return manager;
        }
    }

    public class Frame
    {
        readonly string source;

        public Frame(string url, string source)
        {
            Url = url;
            this.source = source;
        }

        public string Url { get; private set; }

        public Task<string> GetSourceAsync()
        {
            return Task.FromResult(source);
        }
    }

    public class Browser
    {
        public Frame MainFrame { get; internal set; }
    }

    public class AddressChangedEventArgs : EventArgs
    {
        public string Address { get; internal set; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        public Browser Browser { get; internal set; }
    }
}
