/*
 * Sends blocking HTTP requests through HttpWebRequest and returns the response body as a string.
 * It supports a plain GET, a GET through a parsed Uri with a browser-like UserAgent, and a
 * multipart file upload. Each public method builds and configures its own request, then hands it
 * to ReadResponse, which waits for the reply and decodes its body. Of these three, only HttpGet
 * turns a WebException into an empty string; the other two let it reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Vellevia.LibCore.Utils
{
    public static partial class WebApiUtils
    {
        /// <summary>
        /// GET 请求，返回响应内容；请求失败时返回空串（调用方以空串判失败）
        /// </summary>
        public static string HttpGet(string url)
        {
            // The request is created outside the try block, so a malformed URL throws instead of
            // producing the empty-string failure result.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Timeout = 15000;
            try
            {
                // GetResponse raises WebException for timeouts, connection failures and
                // non-success HTTP status codes, so all of these end up as the empty string below.
                return ReadResponse(request);
            }
            catch (WebException)
            {
                return "";
            }
        }

        /// <summary>
        /// 以 Uri 形式（非 ASCII 字符按 Uri 规则转义）发送 GET 请求，带浏览器 UserAgent，返回响应内容
        /// </summary>
        public static string HttpGetUri(string url)
        {
            // The string is parsed with Uri first, so an unparsable URL throws UriFormatException
            // before any request exists.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
            request.Method = "GET";
            request.Timeout = 15000;
            request.UserAgent = "Mozilla/5.0";
            // There is no try block, so a WebException, including one for an HTTP error status,
            // propagates to the caller instead of becoming an empty string.
            return ReadResponse(request);
        }

        /// <summary>
        /// 以 multipart/form-data 上传文件，返回响应内容
        /// </summary>
        public static string PostFile(string url, List<string> files)
        {
            // The boundary is "----" plus the current tick count in hex, so each call uses a
            // different marker.
            string boundary = "----" + DateTime.Now.Ticks.ToString("x");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.Timeout = 30000;
            // The whole body is built in memory first so that ContentLength can be set exactly
            // before the request stream is opened, and every file is read fully into memory.
            using (MemoryStream body = new MemoryStream())
            {
                // A null list is treated as empty, which sends only the closing boundary. Each
                // file becomes one part, and every part uses the form field name "file";
                // Path.GetFileName drops the directory from the filename that is sent.
                foreach (string file in files ?? new List<string>())
                {
                    string header = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + Path.GetFileName(file)
                        + "\"\r\nContent-Type: application/octet-stream\r\n\r\n";
                    byte[] h = Encoding.UTF8.GetBytes(header);
                    body.Write(h, 0, h.Length);
                    byte[] data = File.ReadAllBytes(file);
                    body.Write(data, 0, data.Length);
                    // This CRLF ends the part's data before the next boundary line.
                    body.Write(Encoding.UTF8.GetBytes("\r\n"), 0, 2);
                }
                // The closing boundary carries two extra trailing dashes.
                byte[] end = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
                body.Write(end, 0, end.Length);
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    body.WriteTo(stream);
                }
            }
            // The body has already been written, so ReadResponse only waits for and reads the
            // reply; the 30-second timeout applies to both steps.
            return ReadResponse(request);
        }

        /// <summary>
        /// Shared by all three public methods. It disposes both the response and the reader, and it
        /// always decodes the body as UTF-8, whatever charset the server declares.
        /// </summary>
        static string ReadResponse(HttpWebRequest request)
        {
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
