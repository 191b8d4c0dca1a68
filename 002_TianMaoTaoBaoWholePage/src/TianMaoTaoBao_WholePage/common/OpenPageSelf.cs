/*
 * Loads popup targets in the same browser; returning true cancels the separate window.
 */
using CefSharp;
using CefSharp.WinForms;

namespace TianMaoTaoBao_WholePage.common
{
    /// <summary>
    /// 页面要打开新窗口时，在当前浏览器中打开
    /// </summary>
    public class OpenPageSelf : ILifeSpanHandler
    {
        public bool OnBeforePopup(ChromiumWebBrowser browser, string targetUrl)
        {
            browser.Load(targetUrl);
            return true;
        }
    }
}
