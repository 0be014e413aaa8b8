using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Sybeno.ECRTestApplication.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ECRTestApplication.Tests
{
    /// <summary>
    /// Requests made the way the window makes them, and the window's message pump for tests.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// A transaction of the given type; returns its invoice number.
        /// </summary>
        public static string Pay(PedServices Services, short Type, string Amount1, string Amount2 = "", string Invoice = "")
        {
            Services._TransactionPublisher.TransactionTypeIn = Type;
            Services._TransactionPublisher.Amount1In = Amount1;
            Services._TransactionPublisher.Amount2In = Amount2;
            Services._TransactionPublisher.InvoiceNumberIn = Invoice;
            Services.PerformTransaction();
            return Services._TransactionPublisher.InvoiceNumberOut;
        }

        public static Sybeno.ECRTestApplication.Publisher.GetLastTxnDataPublisher Last(PedServices Services)
        {
            Services.GetLastTransactionData();
            return Services._GetLastTxnDataPublisher;
        }

        /// <summary>
        /// Pumps the thread's messages until the condition holds; fails after ten seconds.
        /// </summary>
        public static void Until(Func<bool> Condition)
        {
            Stopwatch Watch = Stopwatch.StartNew();
            while (!Condition())
            {
                Assert.True(Watch.ElapsedMilliseconds < 10000, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Acts on the next form of type T once it shows, from inside the modal loop showing it.
        /// </summary>
        public static void OnOpen<T>(Action<T> Act, string Title = null) where T : Form
        {
            System.Windows.Forms.Timer Timer = new System.Windows.Forms.Timer { Interval = 50 };
            Timer.Tick += delegate
            {
                T Opened = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (Title == null || f.Text == Title));
                if (Opened == null)
                    return;
                Timer.Stop();
                Act(Opened);
            };
            Timer.Start();
        }

        public static T Find<T>(Control Parent, string Name) where T : Control
        {
            return (T)Parent.Controls.Find(Name, true).Single();
        }
    }
}
