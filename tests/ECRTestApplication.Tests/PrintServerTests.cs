/*
 * Runs the print server on a background thread and talks to it over loopback TCP as the terminal
 * would. Each request is a little-endian frame carrying a TLV of printable bytes, and each reply
 * is read back. Every line the server raises through OnDoPrintJobOutput is recorded with its font
 * size, style and alignment. After StopPrintServer the thread must have ended and port 5187 must
 * be free to bind again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Sybeno.ECRTestApplication.ECRUtil;
using Sybeno.ECRTestApplication.Services;
using Xunit;

namespace ECRTestApplication.Tests
{
    /// <summary>
    /// The print server, as the terminal reaches it on port 5187.
    /// </summary>
    public class PrintServerTests
    {
        /// <summary>
        /// A print request: message size, version and request tag, then a TLV with the text.
        /// </summary>
        public static byte[] Request(short Version, short Tag, byte[] Text)
        {
            // The size field counts only the TLV (tag, length and text), so two bytes of text give
            // a size of 10 and an 18-byte frame.
            return BitConverter.GetBytes(8 + Text.Length).Concat(BitConverter.GetBytes(Version)).Concat(BitConverter.GetBytes(Tag))
                .Concat(BitConverter.GetBytes(0x80015)).Concat(BitConverter.GetBytes(Text.Length)).Concat(Text).ToArray();
        }

        private static byte[] Line(params object[] Parts)
        {
            // Strings become one byte per char, and other parts go through Convert.ToByte, so
            // control codes and bytes above 0x7F can be mixed in with text.
            return Parts.SelectMany(Part => Part is string ? ((string)Part).Select(c => (byte)c) : new[] { Convert.ToByte(Part) }).ToArray();
        }

        private static byte[] Print(byte[] Message)
        {
            using (TcpClient Terminal = new TcpClient())
            {
                // Retries every 100 ms while the server thread starts up; the assertion fails on
                // the 51st failed attempt, about five seconds in.
                for (int Try = 0; !Terminal.Connected; Try++)
                {
                    try { Terminal.Connect(IPAddress.Loopback, 5187); }
                    catch (SocketException) { Assert.True(Try < 50, "print server not listening"); Thread.Sleep(100); }
                }
                Terminal.ReceiveTimeout = 5000;
                Terminal.GetStream().Write(Message, 0, Message.Length);
                byte[] Reply = new byte[17];
                int Read = 0, Count;
                // Reads until the 17-byte reply is complete or the server closes the connection,
                // so a short reply comes back short rather than padded.
                while (Read < Reply.Length && (Count = Terminal.GetStream().Read(Reply, Read, Reply.Length - Read)) > 0)
                    Read += Count;
                return Reply.Take(Read).ToArray();
            }
        }

        [Fact]
        public void PrintServer_PrintsEachLineInItsStyleAndAnswersEveryRequest()
        {
            PedServices p = new PedServices();
            List<Tuple<string, float, FontStyle, HorizontalAlignment>> Printed = new List<Tuple<string, float, FontStyle, HorizontalAlignment>>();
            // The handler runs on the server thread, so Printed is only compared after
            // StopPrintServer and Join.
            p.OnDoPrintJobOutput += delegate
            {
                PrintingFontStyle Style = p._DoPrintJobPublisher._PrintingFontStyle;
                Printed.Add(Tuple.Create(p._DoPrintJobPublisher.LineToPrint, Style._FontSize, Style._FontStyle, Style._HorizontalAlignment));
                p.UpdatePrintJobSection(false);
            };
            p.DoPrintJobStatus = 1;
            Thread Server = new Thread(p.DoPrintJob) { IsBackground = true };
            Server.Start();
            try
            {
                byte[] Reply = Print(Request(0x200, 0x2100, Line(0x1B, "T", 0x0E, 0x1B, "a", 0x01, "TOTAL ", 0xA0, "12.50 ", 0x93, "\n")));
                // The reply holds size 9, the request's version, and tag 0x2100 answered as
                // 0x2101, then a TLV tagged 0x80016 whose byte at offset 16 must be 1.
                Assert.Equal(new byte[] { 9, 0, 0, 0, 0, 2, 0x01, 0x21 }, Reply.Take(8));
                Assert.Equal(0x80016, BitConverter.ToInt32(Reply, 8));
                Assert.Equal(1, Reply[16]);
                Print(Request(0x200, 0x2100, Line(0x1B, 0x0F, 0x1B, "a", 0x00, "THANK YOU\n")));
                Print(Request(0x200, 0x2100, Line("PLAIN\n")));

                // A different tag or a newer version still gets a full 17-byte reply, but neither
                // line appears in Printed.
                Assert.Equal(17, Print(Request(0x200, 0x2200, Line("OTHER TAG\n"))).Length);
                Assert.Equal(17, Print(Request(0x201, 0x2100, Line("NEWER VERSION\n"))).Length);
            }
            finally
            {
                p.StopPrintServer();
                Server.Join(5000);
            }
            Assert.Equal(new[]
            {
                Tuple.Create("TOTAL £12.50 €", 14f, FontStyle.Bold, HorizontalAlignment.Right),
                Tuple.Create("THANK YOU", 8f, FontStyle.Regular, HorizontalAlignment.Center),
                Tuple.Create("PLAIN", 10f, FontStyle.Regular, HorizontalAlignment.Left)
            }, Printed);
            Assert.False(Server.IsAlive);
            // Bind throws if the listener still holds port 5187.
            using (Socket Again = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                Again.Bind(new IPEndPoint(IPAddress.Any, 5187));
        }
    }
}
