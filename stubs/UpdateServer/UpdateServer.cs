// A stand-in for the maker's update site (www.vendor.example): serves the files of a folder over HTTP.
// The program reaches it as its proxy (http_proxy=http://127.0.0.1:PORT), so each request line carries
// the absolute address; the answer is the file <folder>/<path of that address>, or 404 when there is none.
// (A TcpListener on 127.0.0.1: Mono's HttpListener takes such requests only on a wildcard prefix, i.e. on all interfaces.)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    public class UpdateServer
    {
        private readonly TcpListener listener;
        private readonly string folder;

        public UpdateServer(int port, string folder)
        {
            this.folder = folder;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    // "GET http://www.vendor.example/updatedata/v2/App/UpdateInfo.xml HTTP/1.1", then headers up to a blank line
                    string url = reader.ReadLine().Split(' ')[1];
                    while (reader.ReadLine().Length > 0)
                    {
                    }
                    string file = Path.Combine(folder, Uri.UnescapeDataString(new Uri(url).AbsolutePath).TrimStart('/'));
                    Console.WriteLine("GET " + url + " -> " + file);
                    byte[] data = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
                    string status = File.Exists(file) ? "200 OK" : "404 Not Found";
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + data.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(data, 0, data.Length);
                }
            }
        }

        // UpdateServer.exe PORT FOLDER
        public static void Main(string[] args)
        {
            new UpdateServer(int.Parse(args[0]), args[1]).Start();
            Console.WriteLine("Serving " + args[1] + " on 127.0.0.1:" + args[0] + "; press Ctrl+C to stop.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
