/*
 * Sends a JSON string as a POST body and returns the response text. Any WebException, whether from
 * a timeout, a connection failure or a non-success status, becomes an empty string.
 */
using System.IO;
using System.Net;
using System.Text;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// HTTP 请求
    /// </summary>
    public static partial class WebApiUtils
    {
        /// <summary>
        /// 以 JSON 发送 POST，返回响应内容；请求失败时返回空串（调用方以空串判失败）
        /// </summary>
        public static string HttpPost(string url, string json)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json;charset=UTF-8";
            request.Timeout = 15000;
            // A null json sends an empty body. ContentLength must be set from the encoded byte
            // count before GetRequestStream is called.
            byte[] data = Encoding.UTF8.GetBytes(json ?? "");
            request.ContentLength = data.Length;
            try
            {
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    // The response is decoded as UTF-8 whatever charset the server names.
                    return reader.ReadToEnd();
                }
            }
            catch (WebException)
            {
                return "";
            }
        }
    }
}
