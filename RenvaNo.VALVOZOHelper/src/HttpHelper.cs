/*
 * Sends HTTP requests with HttpWebRequest and reads the responses as UTF-8 text. DoPost writes the
 * parameters as a form body, while the parameterised DoGet appends them to the URL as a query
 * string; both join the pairs as key=value separated by '&'. GetResponseString drains a response,
 * and the two download helpers chain DoGet and GetResponseString, then write the text to a local
 * file, reporting any failure as false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Web;

namespace RenvaNo.VALVOZOHelper
{
    // Utilty for Http POST Request.
    public class HttpHelper
    {
        public static HttpWebResponse DoPost(string rootUrl, IDictionary<string, string> parameters)
        {
            HttpWebRequest request = WebRequest.Create(rootUrl) as HttpWebRequest;
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            // With null or empty parameters, nothing is written to the request body.
            if (parameters != null && parameters.Count != 0)
            {
                var buffer = new StringBuilder();
                var first = true;
                foreach (var key in parameters.Keys)
                {
                    if (!first)
                    {
                        // Keys and values are inserted as given, with no URL encoding, so callers
                        // must encode any '&', '=' or non-ASCII text themselves; e.g. a=1 and b=2
                        // become "a=1&b=2".
                        buffer.AppendFormat("&{0}={1}", key, parameters[key]);
                    }
                    else
                    {
                        buffer.AppendFormat("{0}={1}", key, parameters[key]);
                        first = false;
                    }
                }
                byte[] data = Encoding.UTF8.GetBytes(buffer.ToString());

                try{
                    using (var writer = request.GetRequestStream())
                    {
                        writer.Write(data, 0, data.Length);
                    }
                }
                catch(Exception ex)
                {
                    // Failures while opening or writing the request stream are rethrown as
                    // HttpListenerException with code 100, carrying the original message and the
                    // request address.
                    throw new HttpListenerException(100, 
                                string.Format("http请求失败({0}):{1}", ex.Message , request.Address )
                                );
                }
            }
            // GetResponse sends the request and waits for the reply; an error status surfaces here
            // as a WebException, not as a returned response.
            return request.GetResponse() as HttpWebResponse;
        }

        public static HttpWebResponse DoGet(string url)
        {
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "GET";
            request.ContentType = "application/x-www-form-urlencoded";

            return request.GetResponse() as HttpWebResponse;
        }

        public static HttpWebResponse DoGet(string rootUrl, IDictionary<string, string> parameters)
        {
            if (parameters != null && parameters.Count != 0)
            {
                var buffer = new StringBuilder();
                var first = true;
                foreach (var key in parameters.Keys)
                {
                    if (!first)
                    {
                        buffer.AppendFormat("&{0}={1}", key, parameters[key]);
                    }
                    else
                    {
                        buffer.AppendFormat("{0}={1}", key, parameters[key]);
                        first = false;
                    }
                }
                if (rootUrl.IndexOf('?') < 1 && buffer.Length > 0) rootUrl += "?";
                rootUrl += buffer.ToString();
            }

            HttpWebRequest request = WebRequest.Create(rootUrl) as HttpWebRequest;
            request.Method = "GET";
            request.ContentType = "application/x-www-form-urlencoded";

            return request.GetResponse() as HttpWebResponse;
        }

        public static string GetResponseString(HttpWebResponse webresponse)
        {
            using (Stream s = webresponse.GetResponseStream())
            {
                // The body is decoded as UTF-8 whatever charset the server declares.
                StreamReader reader = new StreamReader(s, Encoding.UTF8);
                return reader.ReadToEnd();
            }
        }
        /// <summary>
        /// 将HTTP的TEXT文件COPY到指定的本地路径
        /// </summary>
        /// <param name="sUrl"></param>
        /// <param name="sLocalFile"></param>
        /// <returns></returns>
        public static bool GetHttpTxtFile(string sUrl, string sLocalFile)
        {
            FileStream fs = null;
            StreamWriter tw = null;
            try
            {
                // Any error from the request, including a WebException for an HTTP error status,
                // lands in the catch and yields false.
                string sHtml = GetResponseString(DoGet(sUrl));

                fs = File.Create(sLocalFile);
                // Encoding.UTF8 makes this writer emit a byte order mark, whereas GetHttpDatFile's
                // default StreamWriter writes UTF-8 without one; otherwise the two methods save
                // the same text.
                tw = new StreamWriter(fs, Encoding.UTF8);
                tw.Write(sHtml);
                    
                tw.Flush();
                tw.Close();
                fs.Close();
                return true;
            }
            catch(Exception ex)
            {
                // The URL and message go only to the console; the caller sees just false.
                Console.WriteLine(sUrl);
                Console.WriteLine("Http下载失败：" + ex.Message);
                return false;
            }
            finally
            {
                tw = null;
                fs = null;
            }
        }
        /// <summary>
        /// 将HTTP的DAT文件COPY到指定的本地路径
        /// </summary>
        /// <param name="sUrl"></param>
        /// <param name="sLocalFile"></param>
        /// <returns></returns>
        public static bool GetHttpDatFile(string sUrl, string sLocalFile)
        {
            FileStream fs = null;
            StreamWriter tw = null;
            try
            {
                string sHtml = GetResponseString(DoGet(sUrl));

                fs = File.Create(sLocalFile);
                tw = new StreamWriter(fs );
                tw.Write(sHtml);

                tw.Flush();
                tw.Close();
                fs.Close();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(sUrl);
                Console.WriteLine("Http下载失败：" + ex.Message);
                return false;
            }
            finally
            {
                tw = null;
                fs = null;
            }
        }

        /// <summary>
        /// 测试方法
        /// </summary>
        public static void main()
        {
            // Manual check that posts to and gets from a fixed demo endpoint and prints both
            // responses; written in lower case, main is not a program entry point.
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("CustomerName", "demo_user");
            parameters.Add("CustomerPWD", "");

            Console.WriteLine( GetResponseString(DoPost("http://www.demo-shop.example/AppWebLoginHandle.aspx", parameters)));
            Console.WriteLine(GetResponseString(DoGet("http://www.demo-shop.example/AppWebLoginHandle.aspx?CustomerName=演示用户&CustomerPWD=222")));
        }
    }
}
