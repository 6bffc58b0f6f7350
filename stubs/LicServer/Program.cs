// Заглушка (stand-in) сервера лицензий DorriTia (LocLic, TCP): на любой запрос отвечает "False" - лицензий нет.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace LicServer
{
    public static class Program
    {
        /// <summary>
        /// LicServer [порт]: слушает 127.0.0.1 (порт по умолчанию 10123, как у LocLic)
        /// </summary>
        public static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 10123);
            listener.Start();
            Console.WriteLine("LicServer: " + listener.LocalEndpoint);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    stream.Read(new byte[1024], 0, 1024);
                    // ответ в кодировке LocLic: строка задом наперёд, Base64, шестнадцатеричные коды
                    char[] answer = "False#0".ToCharArray();
                    Array.Reverse(answer);
                    string base64 = Convert.ToBase64String(Encoding.Unicode.GetBytes(new string(answer)));
                    string hex = BitConverter.ToString(Encoding.Unicode.GetBytes(base64)).Replace("-", "");
                    byte[] data = Encoding.Unicode.GetBytes(hex);
                    stream.Write(data, 0, data.Length);
                }
            }
        }
    }
}
