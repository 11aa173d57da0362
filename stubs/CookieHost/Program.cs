// Stand-in, not part of the product: replaces the referral cookie host that CookieTransfer reads on
// /FIRSTRUN. A small HTTP server on 127.0.0.1 that answers any page with one Set-Cookie for each
// name=value given after the port (v1=... to v4=...); the program reaches it through http_proxy.
// Start: mono CookieHost.exe PORT v1=VALUE [v3=VALUE ...]   (PORT 0 takes a free port)
// It prints the port it listens on and serves until killed.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace CookieHost
{
    static class Program
    {
        static void Main(string[] args)
        {
            TcpListener Listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            Listener.Start();
            Console.WriteLine("Cookie host on 127.0.0.1:" + ((IPEndPoint)Listener.LocalEndpoint).Port);

            string Answer = "HTTP/1.0 200 OK\r\nContent-Type: text/html\r\nContent-Length: 0\r\nConnection: close\r\n";
            for (int i = 1; i < args.Length; i++)
                Answer += "Set-Cookie: " + args[i] + "\r\n";
            byte[] AnswerBytes = Encoding.ASCII.GetBytes(Answer + "\r\n");

            while (true)
            {
                using (TcpClient Client = Listener.AcceptTcpClient())
                {
                    // Reads the request up to its blank line; every page gets the same answer.
                    StreamReader Request = new StreamReader(Client.GetStream());
                    while (!string.IsNullOrEmpty(Request.ReadLine())) { }
                    Client.GetStream().Write(AnswerBytes, 0, AnswerBytes.Length);
                }
            }
        }
    }
}
