using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace appWelriRa.Tests
{
    public class FormChannelsTests
    {
        static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(target);
        }

        /// <summary>
        /// Shows the form and, on its UI thread, waits up to 10 s for ready, then runs read and
        /// closes it (an exception there must not leave the dialog open).
        /// </summary>
        static void ShowAndRead(FormChannels frm, Func<bool> ready, Action read)
        {
            DateTime dtGiveUp = DateTime.Now.AddSeconds(10);
            Timer tmClose = new Timer { Interval = 200 };
            tmClose.Tick += (s, e) =>
            {
                if (!ready() && DateTime.Now < dtGiveUp) return;
                tmClose.Stop();
                try { read(); }
                finally { frm.Close(); }
            };
            tmClose.Start();
            frm.ShowDialog();
        }

        [Fact]
        public void MirrorsTheLedsTheCameraSees()
        {
            // The camera stand-in reads the lit LED slots from this file; slot 1 is LED_S1.
            string sLeds = System.IO.Path.GetTempFileName(), sLedsBefore = Environment.GetEnvironmentVariable("APPWELRIRA_LEDS");
            System.IO.File.WriteAllText(sLeds, "1\n");
            Environment.SetEnvironmentVariable("APPWELRIRA_LEDS", sLeds);
            Color colLit = Color.Empty, colDark = Color.Empty;
            try
            {
                using (FormChannels frm = Bench.NewTestForm(null, 33, 70001))
                    ShowAndRead(frm, () => ((Label)Field(frm, "lblLED01")).ForeColor == Color.Red, () =>
                    {
                        colLit = ((Label)Field(frm, "lblLED01")).ForeColor;
                        colDark = ((Label)Field(frm, "lblLED02")).ForeColor;
                    });
            }
            finally
            {
                Environment.SetEnvironmentVariable("APPWELRIRA_LEDS", sLedsBefore);
                System.IO.File.Delete(sLeds);
            }
            Assert.Equal(Color.Red, colLit);
            Assert.Equal(Color.Black, colDark);
        }
    }
}
