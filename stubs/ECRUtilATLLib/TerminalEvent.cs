// Stand-in for the terminal library ECRUtilATLLib and the payment terminal (PED) it drives; not
// the real library. The terminal event server: it listens on 127.0.0.1 at the port of the
// ECR_EVENT_PORT environment variable (default 5186), and whoever plays the terminal sends an
// event id there as ASCII digits, one id a connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ECRUtilATLLib
{
    public class TerminalEvent
    {
        private const int DefaultPort = 5186;

        private static TcpListener Listener;
        private static readonly Queue<short> Received = new Queue<short>();

        public short DiagRequestOut { get; private set; }
        public short ServerStateOut { get; private set; }
        public short EventIdentifierOut { get; private set; }

        private static int Port
        {
            get
            {
                int Value;
                return int.TryParse(Environment.GetEnvironmentVariable("ECR_EVENT_PORT"), out Value) ? Value : DefaultPort;
            }
        }

        public void StartServer()
        {
            lock (Received)
            {
                if (Listener != null)
                {
                    DiagRequestOut = (short)DiagRequestResult.DIAG_REQUEST_RESULT_SERVER_ALREADY_STARTED;
                    return;
                }
                TcpListener Server = new TcpListener(IPAddress.Loopback, Port);
                try
                {
                    Server.Start();
                }
                catch (SocketException)
                {
                    DiagRequestOut = (short)DiagRequestResult.DIAG_REQUEST_RESULT_ERROR_BINDING_SOCKET;
                    return;
                }
                Listener = Server;
                Received.Clear();
                new Thread(() => Accept(Server)) { IsBackground = true }.Start();
                DiagRequestOut = Terminal.OK;
            }
        }

        private static void Accept(TcpListener Server)
        {
            while (true)
            {
                TcpClient Client;
                try
                {
                    Client = Server.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // the server was stopped
                }
                try
                {
                    using (Client)
                    {
                        Client.ReceiveTimeout = 2000;
                        string Text = (new StreamReader(Client.GetStream(), Encoding.ASCII).ReadLine() ?? "").Trim();
                        short Id;
                        if (Text.Length > 0 && Text.All(c => c >= '0' && c <= '9') && short.TryParse(Text, out Id))
                            lock (Received)
                                Received.Enqueue(Id);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        public void StopServer()
        {
            lock (Received)
            {
                if (Listener == null)
                {
                    DiagRequestOut = (short)DiagRequestResult.DIAG_REQUEST_RESULT_SERVER_ALREADY_STOPPED;
                    return;
                }
                Listener.Stop();
                Listener = null;
                DiagRequestOut = Terminal.OK;
            }
        }

        /// <summary>
        /// 1 while the server listens, 0 when it is stopped.
        /// </summary>
        public void GetServerState()
        {
            ServerStateOut = (short)(Listener != null ? 1 : 0);
        }

        /// <summary>
        /// Hands over the oldest event id received, or 0 when there is none.
        /// </summary>
        public void WaitTerminalEvent()
        {
            lock (Received)
            {
                EventIdentifierOut = Received.Count > 0 ? Received.Dequeue() : (short)0;
                DiagRequestOut = Listener != null ? Terminal.OK : (short)DiagRequestResult.DIAG_REQUEST_RESULT_EVENT_SERVER_IS_DOWN;
            }
        }
    }
}
