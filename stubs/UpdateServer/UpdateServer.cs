// A stand-in for the maker's update site (www.vendor.example): serves the files of a folder over HTTP and HTTPS.
// The program reaches it as its proxy (http_proxy=http://127.0.0.1:PORT), so each request line carries
// the absolute address; the answer is the file <folder>/<path of that address>, or 404 when there is none.
// An https address comes as "CONNECT host:443" and the same answer goes over TLS, with the certificate
// www.vendor.example.pfx beside this assembly that the build makes with openssl (see UpdateServer.csproj).
// (A TcpListener on 127.0.0.1: Mono's HttpListener takes such requests only on a wildcard prefix, i.e. on all interfaces.)
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    public class UpdateServer
    {
        private readonly TcpListener listener;
        private readonly string folder;
        private readonly X509Certificate2 certificate;

        public UpdateServer(int port, string folder)
        {
            this.folder = folder;
            listener = new TcpListener(IPAddress.Loopback, port);
            certificate = new X509Certificate2(Path.Combine(Path.GetDirectoryName(typeof(UpdateServer).Assembly.Location), "www.vendor.example.pfx"));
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
                    Stream stream = client.GetStream();
                    // "GET http://www.vendor.example/updatedata/v2/App/UpdateInfo.xml HTTP/1.1", then headers up to a blank line
                    string[] request = ReadRequest(stream);
                    string url = request[1];
                    if (request[0] == "CONNECT")
                    {
                        // "CONNECT www.vendor.example:443 HTTP/1.1"; the GET, with the path alone, follows over TLS
                        Console.WriteLine("CONNECT " + url);
                        byte[] established = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                        stream.Write(established, 0, established.Length);
                        SslStream tls = new SslStream(stream);
                        try
                        {
                            tls.AuthenticateAsServer(certificate);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("TLS refused: " + e.Message);
                            continue;
                        }
                        stream = tls;
                        url = "https://" + url.Split(':')[0] + ReadRequest(stream)[1];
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

        // The request line's words; the headers up to the blank line are read and dropped.
        private static string[] ReadRequest(Stream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = reader.ReadLine().Split(' ');
            while (reader.ReadLine().Length > 0)
            {
            }
            return request;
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
