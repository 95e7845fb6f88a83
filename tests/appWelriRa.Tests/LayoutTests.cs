using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace appWelriRa.Tests
{
    public class LayoutTests
    {
        /// <summary>
        /// Collects, for every panel below c, children that overlap a sibling or leave their
        /// panel (docked children are laid out by their parent; a scrolling panel may hold more
        /// than it shows).
        /// </summary>
        static void Check(Control c, List<string> lFaults)
        {
            List<Control> lKids = new List<Control>();
            foreach (Control k in c.Controls) if (k.Dock == DockStyle.None) lKids.Add(k);
            bool bScrolls = c is ScrollableControl && ((ScrollableControl)c).AutoScroll;
            for (int i = 0; i < lKids.Count; i++)
            {
                if (!bScrolls && !c.ClientRectangle.Contains(lKids[i].Bounds)) lFaults.Add(c.Name + "/" + lKids[i].Name + " outside");
                for (int j = i + 1; j < lKids.Count; j++)
                    if (lKids[i].Bounds.IntersectsWith(lKids[j].Bounds)) lFaults.Add(c.Name + ": " + lKids[i].Name + " over " + lKids[j].Name);
            }
            foreach (Control k in c.Controls) if (k is Panel) Check(k, lFaults);
        }

        [Fact]
        public void FormChannelsPanelsKeepTheirControlsApartAndInside()
        {
            List<string> lFaults = new List<string>();
            using (FormChannels frm = new FormChannels())
            {
                // The sizes the handlers give the panels when they open them (btnID_Click,
                // btnBurning_Click, ..., Shown and the Ctrl+Shift+Alt shortcuts for the others).
                Dictionary<string, Size> dicOpened = new Dictionary<string, Size>
                {
                    { "pnlMain", new Size(frm.Size.Width, frm.Size.Height - 118) },
                    { "pnlWorkArea", new Size(frm.Size.Width, 45) },
                    { "pnlSimpleEasy", new Size(frm.Size.Width, frm.Size.Height - 42) },
                    { "pnlDashboard", new Size(440, 410) }, { "pnlID", new Size(1000, 500) },
                    { "pnlBurning", new Size(980, 500) }, { "pnlButtons", new Size(1440, 700) },
                    { "pnlRelays", new Size(1440, 700) }, { "pnlCO", new Size(1440, 700) },
                    { "pnlSensors", new Size(1710, 730) }, { "pnlConfiguration", new Size(1150, 638) },
                    { "pnlGauging", new Size(1635, 510) }, { "pnlCV", new Size(1220, 610) }
                };
                foreach (Control c in frm.Controls)
                {
                    if (dicOpened.ContainsKey(c.Name)) c.Size = dicOpened[c.Name];
                    if (c is Panel) Check(c, lFaults);
                }
            }
            Assert.Empty(lFaults);
        }
    }
}
