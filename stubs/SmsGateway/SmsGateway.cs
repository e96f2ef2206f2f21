// Stand-in for the SMS gateway that SMSYiTongDaoTest.SendMessage posts to. It listens on
// 127.0.0.1 and is reached as an HTTP proxy (http_proxy=http://127.0.0.1:PORT), so the gateway
// address in the code stays as written. It takes the "send" form, checks the account, the
// mobile numbers and the content, counts down the remaining points and answers in returnsms XML.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace SmsGateway
{
    public class Gateway
    {
        private readonly TcpListener listener;
        private readonly string userId, account, password;

        public int RemainPoint { get; private set; }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>Port 0 takes a free port. Null credentials accept any account that is given.</summary>
        public Gateway(int port, int points, string userId = null, string account = null, string password = null)
        {
            RemainPoint = points;
            this.userId = userId;
            this.account = account;
            this.password = password;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            int points = args.Length > 1 ? int.Parse(args[1]) : 100;
            Gateway gw = args.Length > 4
                ? new Gateway(port, points, args[2], args[3], args[4])
                : new Gateway(port, points);
            Console.WriteLine("SMS gateway on 127.0.0.1:{0}, {1} points", gw.Port, points);
            Thread.Sleep(Timeout.Infinite);
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    try { Answer(stream); }
                    catch (IOException) { }
                }
            }
        }

        private void Answer(NetworkStream stream)
        {
            // Request line and headers, up to the blank line.
            MemoryStream head = new MemoryStream();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                head.WriteByte((byte)b);
                if (head.Length >= 4 && Encoding.ASCII.GetString(head.ToArray(), (int)head.Length - 4, 4) == "\r\n\r\n") break;
            }
            string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.None);
            string[] requestLine = lines[0].Split(' ');
            int length = 0;
            foreach (string line in lines)
            {
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                    length = int.Parse(line.Substring(15).Trim());
            }
            byte[] body = new byte[length];
            for (int read = 0; read < length;)
            {
                int n = stream.Read(body, read, length - read);
                if (n <= 0) break;
                read += n;
            }

            int status = 200;
            string reply;
            if (requestLine.Length < 2 || requestLine[0] != "POST" || !requestLine[1].EndsWith("/sms/sendUTF8"))
            {
                status = 404;
                reply = "not found";
            }
            else
            {
                reply = Send(HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body), Encoding.UTF8));
            }
            byte[] data = Encoding.UTF8.GetBytes(reply);
            string header = string.Format("HTTP/1.1 {0} {1}\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: {2}\r\nConnection: close\r\n\r\n",
                status, status == 200 ? "OK" : "Not Found", data.Length);
            byte[] headerBytes = Encoding.ASCII.GetBytes(header);
            stream.Write(headerBytes, 0, headerBytes.Length);
            stream.Write(data, 0, data.Length);
        }

        private static readonly Regex Mobile = new Regex(@"^1[3-9][0-9]{9}$");

        private string Send(NameValueCollection form)
        {
            lock (this)
            {
                if (form["action"] != "send")
                    return Result("Faild", "action is not send");
                if (string.IsNullOrEmpty(form["userid"]) || string.IsNullOrEmpty(form["account"]) || string.IsNullOrEmpty(form["password"]))
                    return Result("Faild", "userid, account and password are required");
                if ((userId != null && form["userid"] != userId) || (account != null && form["account"] != account) || (password != null && form["password"] != password))
                    return Result("Faild", "wrong account or password");
                string mobiles = form["mobile"] ?? string.Empty;
                if (mobiles.Trim().Length == 0)
                    return Result("Faild", "mobile is empty");
                string[] numbers = mobiles.Split(',');
                foreach (string number in numbers)
                {
                    if (!Mobile.IsMatch(number.Trim()))
                        return Result("Faild", "wrong mobile number: " + number);
                }
                if (string.IsNullOrEmpty(form["content"]))
                    return Result("Faild", "content is empty");
                if (RemainPoint < numbers.Length)
                    return Result("Faild", "not enough points");
                RemainPoint -= numbers.Length;
                return Result("Success", "ok");
            }
        }

        private string Result(string status, string message)
        {
            return string.Format("<?xml version=\"1.0\" encoding=\"utf-8\" ?><returnsms><returnstatus>{0}</returnstatus><message>{1}</message><remainpoint>{2}</remainpoint></returnsms>",
                status, System.Security.SecurityElement.Escape(message), RemainPoint);
        }
    }
}
