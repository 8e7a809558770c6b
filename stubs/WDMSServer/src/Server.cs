// Stands in for the WDMS server, the host that commands the program's sync client (BelviFen.WDMSControler
// WDMSFunction) over HTTP: a plain server on 127.0.0.1 and a port of the caller's choice. It answers
// the handshake (GET /iclock/cdata), hands out the command lines queued on it (GET
// /iclock/getrequest), takes their acknowledgements (POST /iclock/devicecmd) and keeps what the
// program uploads (POST /iclock/cdata). It sends only what its caller queues.
// As a program, `mono WDMSServer.exe PORT`, it queues each console line as a command line ("\t"
// may stand for a tab) and prints what it receives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace WDMSServer
{
    public class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Queue<string> commands = new Queue<string>();
        private int nextDataId = 1;

        /// <summary>Handshakes received (GET /iclock/cdata).</summary>
        public int Handshakes { get; private set; }

        /// <summary>Lines uploaded by the client (POST /iclock/cdata).</summary>
        public List<string> Uploads { get; } = new List<string>();

        /// <summary>Acknowledgements by DataID: 0 applied, -1 refused.</summary>
        public Dictionary<int, int> Acks { get; } = new Dictionary<int, int>();

        /// <summary>Told what comes in and goes out, when set.</summary>
        public Action<string> Log;

        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: WDMSServer.exe PORT");
                return 1;
            }
            var server = new Server(port) { Log = Console.WriteLine };
            Console.WriteLine("WDMS server at http://127.0.0.1:" + port + "/iclock/; type a command line to queue it");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Replace("\\t", "\t").Trim();
                if (line.Length > 0) Console.WriteLine("queued DataID=" + server.Queue(line + "\t"));
            }
            return 0;
        }

        public Server(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/iclock/");
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        /// <summary>Queues a command line (fields each ended by a tab); its DataID is added last and returned.</summary>
        public int Queue(string command)
        {
            lock (this)
            {
                int id = nextDataId++;
                commands.Enqueue(command + "DataID=" + id + "\t");
                return id;
            }
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception) { context.Response.Abort(); }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            string path = request.Url.AbsolutePath.ToLowerInvariant();
            string answer = "OK";
            lock (this)
            {
                if (path.EndsWith("/cdata") && request.HttpMethod == "GET")
                {
                    Handshakes++;
                    Log?.Invoke("handshake " + request.Url.Query);
                }
                else if (path.EndsWith("/cdata"))
                {
                    Uploads.AddRange(body.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));
                    answer = "success";
                    Log?.Invoke("upload:\n" + body.TrimEnd());
                }
                else if (path.EndsWith("/getrequest") && commands.Count > 0)
                {
                    answer = string.Join("\r\n", commands.ToArray()) + "\r\n";
                    commands.Clear();
                    Log?.Invoke("sent:\n" + answer.TrimEnd());
                }
                else if (path.EndsWith("/devicecmd"))
                {
                    foreach (string line in body.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] fields = line.Replace("\t\t", "\t").Split('\t');
                        if (fields.Length >= 2 && fields[0].StartsWith("DataID=") && fields[1].StartsWith("Return="))
                            Acks[int.Parse(fields[0].Substring(7))] = int.Parse(fields[1].Substring(7));
                        Log?.Invoke("acknowledged: " + line.Trim());
                    }
                }
            }
            byte[] data = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
