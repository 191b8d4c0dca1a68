/*
 * Sends GET and POST requests with HttpWebRequest and returns the whole response body as text.
 * Create applies the settings both share: a 20-second timeout, a user agent, and an optional
 * referer, cookie header and content type. HttpPost then adds its body and any extra headers. Read
 * decodes the response with the named encoding, or UTF-8 when the name is empty. Failures,
 * including an error HTTP status, reach the caller as WebException.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace TianMaoTaoBao_WholePage.common
{
    /// <summary>
    /// HTTP 请求
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// POST 请求，返回响应文本
        /// </summary>
        public static string HttpPost(string url, string postData, string encoding, string cookie, string referer, string contentType, Dictionary<string, string> headers)
        {
            HttpWebRequest request = Create(url, referer, cookie, contentType);
            request.Method = "POST";
            // Applies only when the caller gives no content type; Create has already set any given
            // one.
            if (string.IsNullOrEmpty(contentType)) request.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
            if (headers != null)
            {
                // The indexer replaces a header of the same name; a restricted header such as
                // Content-Type throws ArgumentException if set this way.
                foreach (KeyValuePair<string, string> h in headers) request.Headers[h.Key] = h.Value;
            }
            // The body uses the same encoding as the reply, UTF-8 when none is named.
            byte[] data = GetEncoding(encoding).GetBytes(postData);
            using (Stream s = request.GetRequestStream())
            {
                s.Write(data, 0, data.Length);
            }
            return Read(request, encoding);
        }

        /// <summary>
        /// GET 请求，返回响应文本
        /// </summary>
        public static string HttpGet(string url, string referer, string encoding, string cookie, string contentType)
        {
            HttpWebRequest request = Create(url, referer, cookie, contentType);
            request.Method = "GET";
            return Read(request, encoding);
        }

        static HttpWebRequest Create(string url, string referer, string cookie, string contentType)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // The timeout covers getting the request stream and the response, not the reading of
            // the body.
            request.Timeout = 20000;
            request.UserAgent = "Mozilla/5.0";
            if (!string.IsNullOrEmpty(referer)) request.Referer = referer;
            if (!string.IsNullOrEmpty(cookie)) request.Headers[HttpRequestHeader.Cookie] = cookie;
            if (!string.IsNullOrEmpty(contentType)) request.ContentType = contentType;
            return request;
        }

        static string Read(HttpWebRequest request, string encoding)
        {
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), GetEncoding(encoding)))
            {
                return reader.ReadToEnd();
            }
        }

        static Encoding GetEncoding(string encoding)
        {
            // An unknown name makes Encoding.GetEncoding throw ArgumentException.
            return string.IsNullOrEmpty(encoding) ? Encoding.UTF8 : Encoding.GetEncoding(encoding);
        }
    }
}
