/*
 * Runs one pass of a test station's periodic work: a status clock, a one-time form placement,
 * keeping the capture source started, and copying the puc LED fields onto indicator labels while
 * no run is active. For iModoExecucao 1 to 3 it also opens the serial port and advances a staged
 * test run. The stages share two dictionaries keyed by stage number: dicExternal_EnablesTesting
 * holds a status (1 requested, 2 running, 3 stopped) and dicInternal_TestingRoutines holds each
 * stage's step. A finished stage sets bTheNextText, so the next tick requests the next stage in
 * lstNumberOfTest. Gauging instead requests stage 8, which saves and shows the overall result.
 */
#region | " DECLARE NAMESPACE REFERENCES " |

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace appWelriRa
{
    #region | " CLASS FOR CHANNELS " |

    public partial class FormChannels : Form
    {

        #region | " METHODS " |

        /// <summary>
        /// Tick handler that reads the shared flags again on every call, so each tick does only the
        /// work the current flags allow and then returns. Long steps, such as Thread.Sleep and the
        /// click handlers it calls, run inside the tick. The clock uses the 12-hour "hh" format
        /// with no AM/PM marker, so 14:05:09 shows as "|   02:05:09". Control updates go through
        /// Invoke, which runs the delegate on the control's owning thread and waits for it to
        /// finish before the next line runs.
        /// </summary>
        private void MyTimer_Tick(object sender, EventArgs e)
        {
            //Clock
            this.tsslblClock.Text = "|   " + DateTime.Now.ToString("hh:mm:ss");

            //Show the form once in the upper left corner
            if (bOpacity)
            {
                // The flag is cleared before the placement so that later ticks skip this block.
                // The move to the top-left corner and the appear call happen only on the first
                // tick that finds bOpacity set.
                bOpacity = false;
                this.Location = new Point(0, 0);
                // makeAppear is called with this form after the move, so it receives the form
                // already at its new location.
                FormMain.makeAppear(this);
            }

            //Sintonize Canvas to Camera
            if (puc._videoSource == null)
            {
                // With no video source yet, one start attempt is made on each tick.
                puc.StartCamera();

                // If the start did not produce a source, the whole tick ends here, after only the
                // clock and the placement. The LED copy, the serial port handling, the test stages
                // and the camera checks at the end are all skipped until a later tick gets a
                // source.
                if (puc._videoSource == null) return;
            }
            
            // [1 OF 2] ALIGNMENT PART ............................
            //Verify test and aligned canvas
            if (bStartTests == false)
            {
                // Any exception raised while copying the LEDs is caught and dropped, and the tick
                // goes on to the port part. Updates after the failing line are simply not made on
                // that tick.
                try
                {
                    // LEDs are copied only while the video source is running and bStartTests is
                    // false, so the indicator colours stay as they are for the length of a run.
                    if (puc._videoSource.IsRunning == true)
                    {
                        //LED Refresh
                        if (puc.LED_S1 == 0) // [00/11] 
                        {
                            // Each LED field drives a pair of labels. A value of 0 paints both
                            // labels black, and the field's own code paints both red: here the
                            // code is 100, and the S, T and E fields use 100 to 111 in turn. Any
                            // other value leaves the previous colour, so a label stays red until
                            // its field returns to exactly 0.
                            this.lblLED_S1.Invoke(new Action(() => this.lblLED_S1.ForeColor = Color.Black));
                            this.lblLED01.Invoke(new Action(() => this.lblLED01.ForeColor = Color.Black));
                        }
                        if (puc.LED_S1 == 100) // [00/11]
                        {
                            this.lblLED_S1.Invoke(new Action(() => this.lblLED_S1.ForeColor = Color.Red));
                            this.lblLED01.Invoke(new Action(() => this.lblLED01.ForeColor = Color.Red));
                        }
                        // The bullet text of both labels in the pair is rewritten on every tick,
                        // whatever the field's value.
                        this.lblLED_S1.Invoke(new Action(() => this.lblLED_S1.Text = "•"));
                        this.lblLED01.Invoke(new Action(() => this.lblLED01.Text = "•"));
                        if (puc.LED_S2 == 0) // [01/11]
                        {
                            this.lblLED_S2.Invoke(new Action(() => this.lblLED_S2.ForeColor = Color.Black));
                            this.lblLED02.Invoke(new Action(() => this.lblLED02.ForeColor = Color.Black));
                        }
                        if (puc.LED_S2 == 101) // [01/11]
                        {
                            this.lblLED_S2.Invoke(new Action(() => this.lblLED_S2.ForeColor = Color.Red));
                            this.lblLED02.Invoke(new Action(() => this.lblLED02.ForeColor = Color.Red));
                        }
                        this.lblLED_S2.Invoke(new Action(() => this.lblLED_S2.Text = "•"));
                        this.lblLED02.Invoke(new Action(() => this.lblLED02.Text = "•"));
                        if (puc.LED_S3 == 0) // [02/11]
                        {
                            this.lblLED_S3.Invoke(new Action(() => this.lblLED_S3.ForeColor = Color.Black));
                            this.lblLED03.Invoke(new Action(() => this.lblLED03.ForeColor = Color.Black));
                        }
                        if (puc.LED_S3 == 102) // [02/11]
                        {
                            this.lblLED_S3.Invoke(new Action(() => this.lblLED_S3.ForeColor = Color.Red));
                            this.lblLED03.Invoke(new Action(() => this.lblLED03.ForeColor = Color.Red));
                        }
                        this.lblLED_S3.Invoke(new Action(() => this.lblLED_S3.Text = "•"));
                        this.lblLED03.Invoke(new Action(() => this.lblLED03.Text = "•"));
                        if (puc.LED_S4 == 0) // [03/11]
                        {
                            this.lblLED_S4.Invoke(new Action(() => this.lblLED_S4.ForeColor = Color.Black));
                            // Pairing does not follow position. LED_S4 drives lblLED00, while
                            // LED_S1 to LED_S3 drive lblLED01 to lblLED03 and LED_T1 onwards drive
                            // lblLED04 onwards. The camera check at the end reads lblLED00 to
                            // lblLED03, so it sees exactly the four S fields.
                            this.lblLED00.Invoke(new Action(() => this.lblLED00.ForeColor = Color.Black));
                        }
                        if (puc.LED_S4 == 103) // [03/11]
                        {
                            this.lblLED_S4.Invoke(new Action(() => this.lblLED_S4.ForeColor = Color.Red));
                            this.lblLED00.Invoke(new Action(() => this.lblLED00.ForeColor = Color.Red));
                        }
                        this.lblLED_S4.Invoke(new Action(() => this.lblLED_S4.Text = "•"));
                        this.lblLED00.Invoke(new Action(() => this.lblLED00.Text = "•"));
                        // The T fields light on codes 104 to 107 and pair with lblLED04 to
                        // lblLED07, in the same black-or-red pattern.
                        if (puc.LED_T1 == 0) // [04/11]
                        {
                            this.lblLED_T1.Invoke(new Action(() => this.lblLED_T1.ForeColor = Color.Black));
                            this.lblLED04.Invoke(new Action(() => this.lblLED04.ForeColor = Color.Black));
                        }
                        if (puc.LED_T1 == 104) // [04/11]
                        {
                            this.lblLED_T1.Invoke(new Action(() => this.lblLED_T1.ForeColor = Color.Red));
                            this.lblLED04.Invoke(new Action(() => this.lblLED04.ForeColor = Color.Red));
                        }
                        this.lblLED_T1.Invoke(new Action(() => this.lblLED_T1.Text = "•"));
                        this.lblLED04.Invoke(new Action(() => this.lblLED04.Text = "•"));
                        if (puc.LED_T2 == 0) // [05/11]
                        {
                            this.lblLED_T2.Invoke(new Action(() => this.lblLED_T2.ForeColor = Color.Black));
                            this.lblLED05.Invoke(new Action(() => this.lblLED05.ForeColor = Color.Black));
                        }
                        if (puc.LED_T2 == 105) // [05/11]
                        {
                            this.lblLED_T2.Invoke(new Action(() => this.lblLED_T2.ForeColor = Color.Red));
                            this.lblLED05.Invoke(new Action(() => this.lblLED05.ForeColor = Color.Red));
                        }
                        this.lblLED_T2.Invoke(new Action(() => this.lblLED_T2.Text = "•"));
                        this.lblLED05.Invoke(new Action(() => this.lblLED05.Text = "•"));
                        if (puc.LED_T3 == 0) // [06/11]
                        {
                            this.lblLED_T3.Invoke(new Action(() => this.lblLED_T3.ForeColor = Color.Black));
                            this.lblLED06.Invoke(new Action(() => this.lblLED06.ForeColor = Color.Black));
                        }
                        if (puc.LED_T3 == 106) // [06/11]
                        {
                            this.lblLED_T3.Invoke(new Action(() => this.lblLED_T3.ForeColor = Color.Red));
                            this.lblLED06.Invoke(new Action(() => this.lblLED06.ForeColor = Color.Red));
                        }
                        this.lblLED_T3.Invoke(new Action(() => this.lblLED_T3.Text = "•"));
                        this.lblLED06.Invoke(new Action(() => this.lblLED06.Text = "•"));
                        if (puc.LED_T4 == 0) // [07/11]
                        {
                            this.lblLED_T4.Invoke(new Action(() => this.lblLED_T4.ForeColor = Color.Black));
                            this.lblLED07.Invoke(new Action(() => this.lblLED07.ForeColor = Color.Black));
                        }
                        if (puc.LED_T4 == 107) // [07/11]
                        {
                            this.lblLED_T4.Invoke(new Action(() => this.lblLED_T4.ForeColor = Color.Red));
                            this.lblLED07.Invoke(new Action(() => this.lblLED07.ForeColor = Color.Red));
                        }
                        this.lblLED_T4.Invoke(new Action(() => this.lblLED_T4.Text = "•"));
                        this.lblLED07.Invoke(new Action(() => this.lblLED07.Text = "•"));
                        // The E fields light on codes 108 to 111 and pair with lblLED08 to
                        // lblLED11.
                        if (puc.LED_E1 == 0) // [08/11]
                        {
                            this.lblLED_E1.Invoke(new Action(() => this.lblLED_E1.ForeColor = Color.Black));
                            this.lblLED08.Invoke(new Action(() => this.lblLED08.ForeColor = Color.Black));
                        }
                        if (puc.LED_E1 == 108) // [08/11]
                        {
                            this.lblLED_E1.Invoke(new Action(() => this.lblLED_E1.ForeColor = Color.Red));
                            this.lblLED08.Invoke(new Action(() => this.lblLED08.ForeColor = Color.Red));
                        }
                        this.lblLED_E1.Invoke(new Action(() => this.lblLED_E1.Text = "•"));
                        this.lblLED08.Invoke(new Action(() => this.lblLED08.Text = "•"));
                        if (puc.LED_E2 == 0) // [09/11]
                        {
                            this.lblLED_E2.Invoke(new Action(() => this.lblLED_E2.ForeColor = Color.Black));
                            this.lblLED09.Invoke(new Action(() => this.lblLED09.ForeColor = Color.Black));
                        }
                        if (puc.LED_E2 == 109) // [09/11]
                        {
                            this.lblLED_E2.Invoke(new Action(() => this.lblLED_E2.ForeColor = Color.Red));
                            this.lblLED09.Invoke(new Action(() => this.lblLED09.ForeColor = Color.Red));
                        }
                        this.lblLED_E2.Invoke(new Action(() => this.lblLED_E2.Text = "•"));
                        this.lblLED09.Invoke(new Action(() => this.lblLED09.Text = "•"));
                        if (puc.LED_E3 == 0) // [10/11]
                        {
                            this.lblLED_E3.Invoke(new Action(() => this.lblLED_E3.ForeColor = Color.Black));
                            this.lblLED10.Invoke(new Action(() => this.lblLED10.ForeColor = Color.Black));
                        }
                        if (puc.LED_E3 == 110) // [10/11]
                        {
                            this.lblLED_E3.Invoke(new Action(() => this.lblLED_E3.ForeColor = Color.Red));
                            this.lblLED10.Invoke(new Action(() => this.lblLED10.ForeColor = Color.Red));
                        }
                        this.lblLED_E3.Invoke(new Action(() => this.lblLED_E3.Text = "•"));
                        this.lblLED10.Invoke(new Action(() => this.lblLED10.Text = "•"));
                        if (puc.LED_E4 == 0) // [11/11]
                        {
                            this.lblLED_E4.Invoke(new Action(() => this.lblLED_E4.ForeColor = Color.Black));
                            this.lblLED11.Invoke(new Action(() => this.lblLED11.ForeColor = Color.Black));
                        }
                        if (puc.LED_E4 == 111) // [11/11]
                        {
                            this.lblLED_E4.Invoke(new Action(() => this.lblLED_E4.ForeColor = Color.Red));
                            this.lblLED11.Invoke(new Action(() => this.lblLED11.ForeColor = Color.Red));
                        }
                        this.lblLED_E4.Invoke(new Action(() => this.lblLED_E4.Text = "•"));
                        this.lblLED11.Invoke(new Action(() => this.lblLED11.Text = "•"));
                        // From here on, the D fields use the dark red FromArgb(110, 0, 0) for 0
                        // instead of black. Each lit code equals 100 plus the numbered label's
                        // suffix: LED_D0_S0 lights on 133 and drives lblLED33. These pairs get no
                        // bullet text, and only the numbered label is refreshed after each pair.
                        if (puc.LED_D0_S0 == 0) // [12/11]
                        {
                            this.lblD0_S0.Invoke(new Action(() => this.lblD0_S0.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED33.Invoke(new Action(() => this.lblLED33.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D0_S0 == 133) // [12/11]
                        {
                            this.lblD0_S0.Invoke(new Action(() => this.lblD0_S0.ForeColor = Color.Red));
                            this.lblLED33.Invoke(new Action(() => this.lblLED33.ForeColor = Color.Red));
                        }
                        // Refresh repaints the numbered label at once instead of waiting for the
                        // next paint message.
                        this.lblLED33.Invoke(new Action(() => this.lblLED33.Refresh()));
                        if (puc.LED_D0_S1 == 0) // [13/11]
                        {
                            this.lblD0_S1.Invoke(new Action(() => this.lblD0_S1.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED30.Invoke(new Action(() => this.lblLED30.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D0_S1 == 130) // [13/11]
                        {
                            this.lblD0_S1.Invoke(new Action(() => this.lblD0_S1.ForeColor = Color.Red));
                            this.lblLED30.Invoke(new Action(() => this.lblLED30.ForeColor = Color.Red));
                        }
                        this.lblLED30.Invoke(new Action(() => this.lblLED30.Refresh()));
                        if (puc.LED_D0_S2 == 0) // [14/11]
                        {
                            this.lblD0_S2.Invoke(new Action(() => this.lblD0_S2.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED28.Invoke(new Action(() => this.lblLED28.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D0_S2 == 128) // [14/11]
                        {
                            this.lblD0_S2.Invoke(new Action(() => this.lblD0_S2.ForeColor = Color.Red));
                            this.lblLED28.Invoke(new Action(() => this.lblLED28.ForeColor = Color.Red));
                        }
                        this.lblLED28.Invoke(new Action(() => this.lblLED28.Refresh()));
                        if (puc.LED_D0_S3 == 0) // [15/11]
                        {
                            this.lblD0_S3.Invoke(new Action(() => this.lblD0_S3.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED29.Invoke(new Action(() => this.lblLED29.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D0_S3 == 129) // [15/11]
                        {
                            this.lblD0_S3.Invoke(new Action(() => this.lblD0_S3.ForeColor = Color.Red));
                            this.lblLED29.Invoke(new Action(() => this.lblLED29.ForeColor = Color.Red));
                        }
                        this.lblLED29.Invoke(new Action(() => this.lblLED29.Refresh()));
                        if (puc.LED_D0_S4 == 0) // [16/11]
                        {
                            this.lblD0_S4.Invoke(new Action(() => this.lblD0_S4.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED32.Invoke(new Action(() => this.lblLED32.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D0_S4 == 132) // [16/11]
                        {
                            this.lblD0_S4.Invoke(new Action(() => this.lblD0_S4.ForeColor = Color.Red));
                            this.lblLED32.Invoke(new Action(() => this.lblLED32.ForeColor = Color.Red));
                        }
                        this.lblLED32.Invoke(new Action(() => this.lblLED32.Refresh()));
                        if (puc.LED_D0_S5 == 0) // [17/11]
                        {
                            this.lblD0_S5.Invoke(new Action(() => this.lblD0_S5.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED31.Invoke(new Action(() => this.lblLED31.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D0_S5 == 131) // [17/11]
                        {
                            this.lblD0_S5.Invoke(new Action(() => this.lblD0_S5.ForeColor = Color.Red));
                            this.lblLED31.Invoke(new Action(() => this.lblLED31.ForeColor = Color.Red));
                        }
                        this.lblLED31.Invoke(new Action(() => this.lblLED31.Refresh()));
                        if (puc.LED_D0_S6 == 0) // [18/11]
                        {
                            this.lblD0_S6.Invoke(new Action(() => this.lblD0_S6.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED34.Invoke(new Action(() => this.lblLED34.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D0_S6 == 134) // [18/11]
                        {
                            this.lblD0_S6.Invoke(new Action(() => this.lblD0_S6.ForeColor = Color.Red));
                            this.lblLED34.Invoke(new Action(() => this.lblLED34.ForeColor = Color.Red));
                        }
                        this.lblLED34.Invoke(new Action(() => this.lblLED34.Refresh()));
                        if (puc.LED_D0_S7 == 0) // [19/11]
                        {
                            this.lblD0_S7.Invoke(new Action(() => this.lblD0_S7.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED35.Invoke(new Action(() => this.lblLED35.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D0_S7 == 135) // [19/11]
                        {
                            this.lblD0_S7.Invoke(new Action(() => this.lblD0_S7.ForeColor = Color.Red));
                            this.lblLED35.Invoke(new Action(() => this.lblLED35.ForeColor = Color.Red));
                        }
                        this.lblLED35.Invoke(new Action(() => this.lblLED35.Refresh()));
                        // The D1 fields light on codes 120 to 127, again 100 plus the numbered
                        // label's suffix. For example, LED_D1_S1 lights on 122 and drives
                        // lblLED22, and LED_D1_S2 lights on 120 and drives lblLED20.
                        if (puc.LED_D1_S0 == 0) // [20/11]
                        {
                            this.lblD1_S0.Invoke(new Action(() => this.lblD1_S0.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED25.Invoke(new Action(() => this.lblLED25.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D1_S0 == 125) // [20/11]
                        {
                            this.lblD1_S0.Invoke(new Action(() => this.lblD1_S0.ForeColor = Color.Red));
                            this.lblLED25.Invoke(new Action(() => this.lblLED25.ForeColor = Color.Red));
                        }
                        this.lblLED25.Invoke(new Action(() => this.lblLED25.Refresh()));
                        if (puc.LED_D1_S1 == 0) // [21/11]
                        {
                            this.lblD1_S1.Invoke(new Action(() => this.lblD1_S1.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED22.Invoke(new Action(() => this.lblLED22.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D1_S1 == 122) // [21/11]
                        {
                            this.lblD1_S1.Invoke(new Action(() => this.lblD1_S1.ForeColor = Color.Red));
                            this.lblLED22.Invoke(new Action(() => this.lblLED22.ForeColor = Color.Red));
                        }
                        this.lblLED22.Invoke(new Action(() => this.lblLED22.Refresh()));
                        if (puc.LED_D1_S2 == 0) // [22/11]
                        {
                            this.lblD1_S2.Invoke(new Action(() => this.lblD1_S2.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED20.Invoke(new Action(() => this.lblLED20.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D1_S2 == 120) // [22/11]
                        {
                            this.lblD1_S2.Invoke(new Action(() => this.lblD1_S2.ForeColor = Color.Red));
                            this.lblLED20.Invoke(new Action(() => this.lblLED20.ForeColor = Color.Red));
                        }
                        this.lblLED20.Invoke(new Action(() => this.lblLED20.Refresh()));
                        if (puc.LED_D1_S3 == 0) // [23/11]
                        {
                            this.lblD1_S3.Invoke(new Action(() => this.lblD1_S3.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED21.Invoke(new Action(() => this.lblLED21.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D1_S3 == 121) // [23/11]
                        {
                            this.lblD1_S3.Invoke(new Action(() => this.lblD1_S3.ForeColor = Color.Red));
                            this.lblLED21.Invoke(new Action(() => this.lblLED21.ForeColor = Color.Red));
                        }
                        this.lblLED21.Invoke(new Action(() => this.lblLED21.Refresh()));
                        if (puc.LED_D1_S4 == 0) // [24/11]
                        {
                            this.lblD1_S4.Invoke(new Action(() => this.lblD1_S4.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED24.Invoke(new Action(() => this.lblLED24.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D1_S4 == 124) // [24/11]
                        {
                            this.lblD1_S4.Invoke(new Action(() => this.lblD1_S4.ForeColor = Color.Red));
                            this.lblLED24.Invoke(new Action(() => this.lblLED24.ForeColor = Color.Red));
                        }
                        this.lblLED24.Invoke(new Action(() => this.lblLED24.Refresh()));
                        if (puc.LED_D1_S5 == 0) // [25/11]
                        {
                            this.lblD1_S5.Invoke(new Action(() => this.lblD1_S5.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED23.Invoke(new Action(() => this.lblLED23.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D1_S5 == 123) // [25/11]
                        {
                            this.lblD1_S5.Invoke(new Action(() => this.lblD1_S5.ForeColor = Color.Red));
                            this.lblLED23.Invoke(new Action(() => this.lblLED23.ForeColor = Color.Red));
                        }
                        this.lblLED23.Invoke(new Action(() => this.lblLED23.Refresh()));
                        if (puc.LED_D1_S6 == 0) // [26/11]
                        {
                            this.lblD1_S6.Invoke(new Action(() => this.lblD1_S6.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED26.Invoke(new Action(() => this.lblLED26.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D1_S6 == 126) // [26/11]
                        {
                            this.lblD1_S6.Invoke(new Action(() => this.lblD1_S6.ForeColor = Color.Red));
                            this.lblLED26.Invoke(new Action(() => this.lblLED26.ForeColor = Color.Red));
                        }
                        this.lblLED26.Invoke(new Action(() => this.lblLED26.Refresh()));
                        if (puc.LED_D1_S7 == 0) // [27/11]
                        {
                            this.lblD1_S7.Invoke(new Action(() => this.lblD1_S7.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED27.Invoke(new Action(() => this.lblLED27.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D1_S7 == 127) // [27/11]
                        {
                            this.lblD1_S7.Invoke(new Action(() => this.lblD1_S7.ForeColor = Color.Red));
                            this.lblLED27.Invoke(new Action(() => this.lblLED27.ForeColor = Color.Red));
                        }
                        this.lblLED27.Invoke(new Action(() => this.lblLED27.Refresh()));
                        // The D2 fields light on codes 112 to 119 under the same rule. For
                        // example, LED_D2_S2 lights on 112 and drives lblLED12.
                        if (puc.LED_D2_S0 == 0) // [28/11]
                        {
                            this.lblD2_S0.Invoke(new Action(() => this.lblD2_S0.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED17.Invoke(new Action(() => this.lblLED17.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D2_S0 == 117) // [28/11]
                        {
                            this.lblD2_S0.Invoke(new Action(() => this.lblD2_S0.ForeColor = Color.Red));
                            this.lblLED17.Invoke(new Action(() => this.lblLED17.ForeColor = Color.Red));
                        }
                        this.lblLED17.Invoke(new Action(() => this.lblLED17.Refresh()));
                        if (puc.LED_D2_S1 == 0) // [29/11]
                        {
                            this.lblD2_S1.Invoke(new Action(() => this.lblD2_S1.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED14.Invoke(new Action(() => this.lblLED14.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D2_S1 == 114) // [29/11]
                        {
                            this.lblD2_S1.Invoke(new Action(() => this.lblD2_S1.ForeColor = Color.Red));
                            this.lblLED14.Invoke(new Action(() => this.lblLED14.ForeColor = Color.Red));
                        }
                        this.lblLED14.Invoke(new Action(() => this.lblLED14.Refresh()));
                        if (puc.LED_D2_S2 == 0) // [30/11]
                        {
                            this.lblD2_S2.Invoke(new Action(() => this.lblD2_S2.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED12.Invoke(new Action(() => this.lblLED12.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D2_S2 == 112) // [30/11]
                        {
                            this.lblD2_S2.Invoke(new Action(() => this.lblD2_S2.ForeColor = Color.Red));
                            this.lblLED12.Invoke(new Action(() => this.lblLED12.ForeColor = Color.Red));
                        }
                        this.lblLED12.Invoke(new Action(() => this.lblLED12.Refresh()));
                        if (puc.LED_D2_S3 == 0) // [31/11]
                        {
                            this.lblD2_S3.Invoke(new Action(() => this.lblD2_S3.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED13.Invoke(new Action(() => this.lblLED13.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D2_S3 == 113) // [31/11]
                        {
                            this.lblD2_S3.Invoke(new Action(() => this.lblD2_S3.ForeColor = Color.Red));
                            this.lblLED13.Invoke(new Action(() => this.lblLED13.ForeColor = Color.Red));
                        }
                        this.lblLED13.Invoke(new Action(() => this.lblLED13.Refresh()));
                        if (puc.LED_D2_S4 == 0) // [32/11]
                        {
                            this.lblD2_S4.Invoke(new Action(() => this.lblD2_S4.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED16.Invoke(new Action(() => this.lblLED16.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D2_S4 == 116) // [32/11]
                        {
                            this.lblD2_S4.Invoke(new Action(() => this.lblD2_S4.ForeColor = Color.Red));
                            this.lblLED16.Invoke(new Action(() => this.lblLED16.ForeColor = Color.Red));
                        }
                        this.lblLED16.Invoke(new Action(() => this.lblLED16.Refresh()));
                        if (puc.LED_D2_S5 == 0) // [33/11]
                        {
                            this.lblD2_S5.Invoke(new Action(() => this.lblD2_S5.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED15.Invoke(new Action(() => this.lblLED15.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D2_S5 == 115) // [33/11]
                        {
                            this.lblD2_S5.Invoke(new Action(() => this.lblD2_S5.ForeColor = Color.Red));
                            this.lblLED15.Invoke(new Action(() => this.lblLED15.ForeColor = Color.Red));
                        }
                        this.lblLED15.Invoke(new Action(() => this.lblLED15.Refresh()));
                        if (puc.LED_D2_S6 == 0) // [34/11]
                        {
                            this.lblD2_S6.Invoke(new Action(() => this.lblD2_S6.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED18.Invoke(new Action(() => this.lblLED18.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D2_S6 == 118) // [34/11]
                        {
                            this.lblD2_S6.Invoke(new Action(() => this.lblD2_S6.ForeColor = Color.Red));
                            this.lblLED18.Invoke(new Action(() => this.lblLED18.ForeColor = Color.Red));
                        }
                        this.lblLED18.Invoke(new Action(() => this.lblLED18.Refresh()));
                        if (puc.LED_D2_S7 == 0) // [35/11]
                        {
                            this.lblD2_S7.Invoke(new Action(() => this.lblD2_S7.ForeColor = Color.FromArgb(110, 0, 0)));
                            this.lblLED19.Invoke(new Action(() => this.lblLED19.ForeColor = Color.FromArgb(110, 0, 0)));
                        }
                        if (puc.LED_D2_S7 == 119) // [35/11]
                        {
                            this.lblD2_S7.Invoke(new Action(() => this.lblD2_S7.ForeColor = Color.Red));
                            this.lblLED19.Invoke(new Action(() => this.lblLED19.ForeColor = Color.Red));
                        }
                        this.lblLED19.Invoke(new Action(() => this.lblLED19.Refresh()));
                    }
                }
                catch { }
            }

            // [2 OF 2] EQUIPMENT AND COMMUNICATION PORTAL PART
            //Check module for run or not 
            if (iModoExecucao == 1 || iModoExecucao == 2 || iModoExecucao == 3)
            {
                //Serial Port Closed
                if (!mySerialPort.IsOpen)
                {
                    // While the port is closed, the button caption is reset on every tick, and the
                    // number of entries in cmbSerialPort decides how the port is opened. With no
                    // entries, neither branch runs and the port stays closed.
                    this.btnSerialPort.Text = "Abrir Portal Serial"; //Change labels

                    // With exactly one port listed, the port-active box is ticked and the
                    // start/stop handler is called directly with this tick's sender and arguments.
                    // Focus then moves to nudTestSNB.
                    if (this.cmbSerialPort.Items.Count == 1)
                    {
                        this.chkPortActive.Checked = true;
                        this.btnStartStop_Click(sender, e); //... Start the serial port
                        nudTestSNB.Focus();
                    }
                    // With several ports listed, btnSerialPort is enabled just long enough to call
                    // its click handler and is then disabled again. This repeats on each tick for
                    // as long as the port stays closed.
                    if (this.cmbSerialPort.Items.Count > 1)
                    {
                        this.btnSerialPort.Enabled = true;
                        this.btnSerialPort_Click(sender, e); //... Send params for testing
                        this.btnSerialPort.Enabled = false;  //... Block the port
                    }
                }
                //Serial Port Opened
                else
                {
                    //Show the EP image in EasyMode figure place
                    if (isFirstTimeEP == true) //Control the first time
                    {
                        //Change the text button of serial port
                        this.btnSerialPort.Text = "Portal Serial Aberta...";
                        
                        // This block runs once per open. isFirstTimeEP is cleared below, so the
                        // EP3 or EP4 picture is set on the first tick that finds the port open. If
                        // iIDTpEquipment matches neither constant, no picture is set, but the flag
                        // is still cleared.
                        if (iIDTpEquipment == iEQUIPMENT_EP3)
                        {
                            this.picEP3_EP4.Invoke(new Action(() => this.picEP3_EP4.Image = Properties.Resources.EP3));
                            this.picEquipment.Invoke(new Action(() => this.picEquipment.Image = Properties.Resources.EP3));
                        }
                        if (iIDTpEquipment == iEQUIPMENT_EP4)
                        {
                            this.picEP3_EP4.Invoke(new Action(() => this.picEP3_EP4.Image = Properties.Resources.EP4));
                            this.picEquipment.Invoke(new Action(() => this.picEquipment.Image = Properties.Resources.EP4));
                        }

                        isFirstTimeEP = false;
                    }

                    //Start video only if there is none active
                    try
                    {
                        // Capture is restarted only when the source has stopped and no run is
                        // active. Any exception here is ignored by the empty catch.
                        if (puc._videoSource.IsRunning == false)
                            if(bStartTests == false) puc.StartCamera();
                    }
                    catch { }

                    //Duration of tests
                    if(bStartTests == true)
                    {
                        //Time of running
                        tsDuration = DateTime.Now - dtTestsTimer;
                        // The elapsed time since dtTestsTimer is shown from the TimeSpan's Minutes
                        // and Seconds components, so 125 seconds reads "Duração: 02:05".
                        this.lblTestsTimer.Invoke(new Action(() => this.lblTestsTimer.Text = "Duração: " + tsDuration.Minutes.ToString("00") + ":" + tsDuration.Seconds.ToString("00")));
                        this.lblTestsTimer.Invoke(new Action(() => this.lblTestsTimer.Refresh()));

                        // When iPrivilegeFE is 4 (EasyMode), the progress picture is made visible
                        // and a second timer label shows the same duration text.
                        if (iPrivilegeFE == 4)
                        {
                            //Enebles PictureBox's EasyMode
                            this.picEasyProcess.Invoke(new Action(() => this.picEasyProcess.Visible = true));
                            this.picEasyProcess.Invoke(new Action(() => this.picEasyProcess.Refresh()));

                            //Time of running in EasyMode
                            this.lblEasyTestsTimer.Invoke(new Action(() => this.lblEasyTestsTimer.Text = "Duração: " + tsDuration.Minutes.ToString("00") + ":" + tsDuration.Seconds.ToString("00")));
                            this.lblEasyTestsTimer.Invoke(new Action(() => this.lblEasyTestsTimer.Refresh()));
                        }
                        
                        //Start testes
                        iTestSequence = 1;

                        #region | " SEQUENCE TO TEST SECOND PART " |

                        //Refresh for all methods above, occurring in order
                        if (iTestSequence == 1)
                        {
                            //Send log for rtb easy mode and report card send seq test
                            if (bTheNextText)
                            {
                                // Each stage sets bTheNextText as it finishes. Clearing it before
                                // use means that one completion requests only one new stage.
                                this.bTheNextText = false;
                                // Requests the next stage in list order and then advances iSeqNum.
                                // For instance, with lstNumberOfTest holding 1, 2, 3 and iSeqNum
                                // at 0, the first use requests stage 1 and leaves iSeqNum at 1,
                                // and the next completion requests stage 2. The CO, SC and SG
                                // branches below can also request stages 6, 7 and 8 directly.
                                this.dicExternal_EnablesTesting[lstNumberOfTest[this.iSeqNum++]] = 1;
                            }
                            
                            //Once ...
                            if(this.bOnlyOneTime_SC == true)
                            {
                                // PreActivationSC is called only on the first tick that reaches
                                // here. The flag is then cleared, so later ticks skip it.
                                PreActivationSC();
                                this.bOnlyOneTime_SC = false;
                            }

                            //Test LEDs and Displays
                            if(this.dicExternal_EnablesTesting[1] == 1 || this.dicExternal_EnablesTesting[1] == 2)
                            {
                                // Stage 1 (LEDs and displays) runs only while it is requested or
                                // running and its checkbox is ticked. Step 1 starts it and step 3
                                // finishes it; this handler never sets step 3 itself. While the
                                // step is 2, this branch does nothing and waits.
                                if (chkTestLD.Checked)
                                {
                                    if (this.dicInternal_TestingRoutines[1] == 1) //First time
                                    {
                                        // The stage is marked running and its panel paint handler
                                        // is called directly with a null PaintEventArgs before
                                        // btnTestLD_Click starts the test. The step then moves to
                                        // 2 so the start does not repeat on the next tick.
                                        this.dicExternal_EnablesTesting[1] = 2; //On status
                                        this.pnlProcessLD_Paint(sender, null);

                                        this.bFirstTime = false;
                                        this.btnTestLD_Click(sender, e);

                                        this.dicInternal_TestingRoutines[1] = 2;
                                    }
                                    // When the LD step reaches 3, the readings are stopped first.
                                    // Then iResultFinalLD entry 0 is shown for the LEDs: 1 gives
                                    // lime "Aprovado", and any other value, not only a failure
                                    // code, gives red "Falha".
                                    if (this.dicInternal_TestingRoutines[1] == 3) //End LD test
                                    {
                                        //Message of summary for LEDs
                                        Thread_StopValuesReadings_DeviceCV();

                                        if (this.iResultFinalLD[0] == 1) //LEDs     
                                        {
                                            this.lblTestLEDs.Invoke(new Action(() => this.lblTestLEDs.ForeColor = Color.Lime));
                                            this.lblTestLEDs.Invoke(new Action(() => this.lblTestLEDs.Text = "Aprovado"));
                                        }
                                        else
                                        {
                                            this.lblTestLEDs.Invoke(new Action(() => this.lblTestLEDs.ForeColor = Color.Red));
                                            this.lblTestLEDs.Invoke(new Action(() => this.lblTestLEDs.Text = "Falha"));
                                        }

                                        //Message of summary for TLD_D0
                                        if (this.iResultFinalLD[1] == 1) //TLD_D0
                                        {
                                            // Entries 1, 2 and 3 of iResultFinalLD hold the D0, D1
                                            // and D2 display results. Each follows the same
                                            // scheme: 1 passes and anything else fails.
                                            this.lblTestLED_D0.Invoke(new Action(() => this.lblTestLED_D0.ForeColor = Color.Lime));
                                            this.lblTestLED_D0.Invoke(new Action(() => this.lblTestLED_D0.Text = "Aprovado"));
                                        }
                                        else
                                        {
                                            this.lblTestLED_D0.Invoke(new Action(() => this.lblTestLED_D0.ForeColor = Color.Red));
                                            this.lblTestLED_D0.Invoke(new Action(() => this.lblTestLED_D0.Text = "Falha"));
                                        }

                                        //Message of summary for TLD_D1
                                        if (this.iResultFinalLD[2] == 1) //TLD_D1
                                        {
                                            this.lblTestLED_D1.Invoke(new Action(() => this.lblTestLED_D1.ForeColor = Color.Lime));
                                            this.lblTestLED_D1.Invoke(new Action(() => this.lblTestLED_D1.Text = "Aprovado"));
                                        }
                                        else
                                        {
                                            this.lblTestLED_D1.Invoke(new Action(() => this.lblTestLED_D1.ForeColor = Color.Red));
                                            this.lblTestLED_D1.Invoke(new Action(() => this.lblTestLED_D1.Text = "Falha"));
                                        }

                                        //Message of summary for TLD_D2
                                        if (this.iResultFinalLD[3] == 1) //TLD_D2
                                        {
                                            this.lblTestLED_D2.Invoke(new Action(() => this.lblTestLED_D2.ForeColor = Color.Lime));
                                            this.lblTestLED_D2.Invoke(new Action(() => this.lblTestLED_D2.Text = "Aprovado"));
                                        }
                                        else
                                        {
                                            this.lblTestLED_D2.Invoke(new Action(() => this.lblTestLED_D2.ForeColor = Color.Red));
                                            this.lblTestLED_D2.Invoke(new Action(() => this.lblTestLED_D2.Text = "Falha"));
                                        }
                                        
                                        //Refresh zone of lbl's
                                        this.lblTestLEDs.Invoke(new Action(() => this.lblTestLEDs.Refresh()));
                                        this.lblTestLED_D0.Invoke(new Action(() => this.lblTestLED_D0.Refresh()));
                                        this.lblTestLED_D1.Invoke(new Action(() => this.lblTestLED_D1.Refresh()));
                                        this.lblTestLED_D2.Invoke(new Action(() => this.lblTestLED_D2.Refresh()));

                                        //Save in DataTable
                                        this.dtChecklistOfAll.Rows[0]["pr_leds_test"] = this.iResultFinalLD[0];
                                        // The raw iResultFinalLD values, not the label texts, go
                                        // into the first row of dtChecklistOfAll. That table must
                                        // already hold a row, because Rows[0] throws otherwise.
                                        this.dtChecklistOfAll.Rows[0]["pr_display0_test"] = this.iResultFinalLD[1];
                                        this.dtChecklistOfAll.Rows[0]["pr_display1_test"] = this.iResultFinalLD[2];
                                        this.dtChecklistOfAll.Rows[0]["pr_display2_test"] = this.iResultFinalLD[3];

                                        // A short pause before the stage is marked stopped. The
                                        // tick is blocked for its whole length.
                                        Thread.Sleep(100);

                                        //Stop status
                                        this.dicExternal_EnablesTesting[1] = 3;
                                        // Status 3 repaints the panel as stopped. It also keeps
                                        // this branch from running again, because the outer check
                                        // admits only status 1 or 2.
                                        this.pnlProcessLD_Paint(sender, null);

                                        // Hands off to the next listed stage on the following
                                        // tick. Right after this, if iStatusCamera is 1, the
                                        // camera is stopped because the LD step is now 3, and
                                        // iStatusCamera goes back to 0.
                                        this.bTheNextText = true; //Send control for next accuse routine
                                    }
                                }
                            }

                            //Turn off camera atlk for save memory (it concurs in handling of displays tests and leds with internal buttons cursors keyboard generation)
                            if (this.chkTestLD.Checked == false || this.dicInternal_TestingRoutines[1] == 3)
                                if (this.iStatusCamera == 1) { this.puc.StopCamera(); this.iStatusCamera = 0; }

                            //Backlight
                            if (this.dicExternal_EnablesTesting[2] == 1 || this.dicExternal_EnablesTesting[2] == 2)
                            {
                                // Stage 2 (backlight burning) completes within a single tick. It
                                // marks itself running, calls TheBurmingTime, compares an elapsed
                                // figure with a registry limit, shows the verdict and marks itself
                                // stopped. It uses no step value in dicInternal_TestingRoutines.
                                if (chkTestBR.Checked)
                                {
                                    this.dicExternal_EnablesTesting[2] = 2; //Teste em status
                                    this.pnlProcessBR_Paint(sender, null);
                                    TheBurmingTime(sender);

                                    // UnityMinimumBurning chooses which of sDD, sHH or sMM is
                                    // compared (0 days, 1 hours, 2 minutes), and
                                    // LimitMinimumBurning is the minimum. Both values go through
                                    // Convert.ToInt16, so non-numeric text throws out of this
                                    // handler.
                                    int byi = Convert.ToInt16(cm.readRegistry("UnityMinimumBurning")); //0=dd, 1=hh, 2=mm
                                    int iTime = Convert.ToInt16(cm.readRegistry("LimitMinimumBurning"));
                                    int iChoice = 0;

                                    // A unit outside 0 to 2 leaves iChoice at 0, so the stage then
                                    // passes only when the limit is 0 or less. Example: unit 2,
                                    // limit 30 and sMM "45" give 45 >= 30, so the label shows
                                    // "Aprovado"; sMM "12" would show "Falha".
                                    if (byi == 0) iChoice = Convert.ToInt16(sDD); //Dia
                                    if (byi == 1) iChoice = Convert.ToInt16(sHH); //Hora
                                    if (byi == 2) iChoice = Convert.ToInt16(sMM); //Minuto

                                    //Return for usual text
                                    if (iChoice >= iTime)
                                    {
                                        this.lblTestTBR.Invoke(new Action(() => this.lblTestTBR.ForeColor = Color.Lime));
                                        this.lblTestTBR.Invoke(new Action(() => this.lblTestTBR.Text = "Aprovado"));
                                    }
                                    else
                                    {
                                        this.lblTestTBR.Invoke(new Action(() => this.lblTestTBR.ForeColor = Color.Red));
                                        this.lblTestTBR.Invoke(new Action(() => this.lblTestTBR.Text = "Falha"));
                                    }

                                    this.lblTestTBR.Invoke(new Action(() => this.lblTestTBR.Refresh()));

                                    Thread.Sleep(100);

                                    // The stage is marked stopped on the same tick it started, so
                                    // it never stays at status 2 from one tick to the next.
                                    this.dicExternal_EnablesTesting[2] = 3; //Stop test
                                    this.pnlProcessBR_Paint(sender, null);

                                    this.bTheNextText = true; //Send control for next accuse routine

                                    // In EasyMode the verdict is also appended to rtbEasyText as a
                                    // white caption followed by a lime or red word. It uses the
                                    // same comparison as the label.
                                    if (iPrivilegeFE == 4)
                                    {
                                        rtbEasyText.Invoke(new Action(() => rtbEasyText.SelectionColor = Color.White));
                                        rtbEasyText.Invoke(new Action(() => rtbEasyText.AppendText("   Seção de testes do Burning ...................: ")));
                                        rtbEasyText.Invoke(new Action(() => rtbEasyText.SelectionColor = (iChoice >= iTime) ? Color.Lime : Color.Red));
                                        rtbEasyText.Invoke(new Action(() => rtbEasyText.AppendText(((iChoice >= iTime) ? "Aprovado" : "Falha") + System.Environment.NewLine)));
                                        rtbEasyText.Invoke(new Action(() => rtbEasyText.Refresh()));
                                    }
                                }
                            }

                            //Buttons
                            if (this.dicExternal_EnablesTesting[3] == 1 || this.dicExternal_EnablesTesting[3] == 2)
                            {
                                // Stage 3 (buttons) starts at step 1 through btnButtons_Click and
                                // ends at step 6. This branch leaves step 1 in place, so it is
                                // entered again on each later tick for as long as the step stays
                                // 1.
                                if (chkTestBT.Checked)
                                {
                                    if (this.dicInternal_TestingRoutines[3] == 1) //First time
                                    {
                                        this.dicExternal_EnablesTesting[3] = 2; //On status
                                        this.pnlProcessBT_Paint(sender, null);

                                        this.bFirstTime = false;
                                        // The handler is called with the button itself as sender
                                        // and a null EventArgs, whereas the LD start passes the
                                        // tick's own sender and arguments.
                                        this.btnButtons_Click(this.btnButtons, null);
                                    }
                                    // At step 6 the readings thread is stopped, the buttons window
                                    // is closed through its own handler, and the tick pauses 500
                                    // ms before status 3 is set. The step is left at 6, and status
                                    // 3 alone keeps this branch from running again.
                                    if (this.dicInternal_TestingRoutines[3] == 6) //NXT, end of test
                                    {
                                        Thread_StopValuesReadings_MRE_BT();
                                        this.btnCloseBtn_Click(this.btnCloseBtn, e);
                                        Thread.Sleep(500);

                                        //Stop status
                                        this.dicExternal_EnablesTesting[3] = 3;
                                        this.pnlProcessBT_Paint(sender, null);

                                        this.bTheNextText = true; //Send control for next accuse routine

                                        if (iPrivilegeFE == 4)
                                        {
                                            rtbEasyText.Invoke(new Action(() => rtbEasyText.SelectionColor = Color.White));
                                            rtbEasyText.Invoke(new Action(() => rtbEasyText.AppendText("   Seção de testes dos Botões ...................: ")));
                                            // The EasyMode verdict for the buttons passes only
                                            // when iVectorPass entries 7, 5, 3 and 1 are all 1;
                                            // the even entries are not read. For example, 1 at
                                            // indices 1, 3, 5 and 7 with 0 everywhere else prints
                                            // "Aprovado".
                                            rtbEasyText.Invoke(new Action(() => rtbEasyText.SelectionColor = ((iVectorPass[7] == 1) && (iVectorPass[5] == 1) && (iVectorPass[3] == 1) && (iVectorPass[1] == 1)) ? Color.Lime : Color.Red));
                                            rtbEasyText.Invoke(new Action(() => rtbEasyText.AppendText((((iVectorPass[7] == 1) && (iVectorPass[5] == 1) && (iVectorPass[3] == 1) && (iVectorPass[1] == 1)) ? "Aprovado" : "Falha") + System.Environment.NewLine)));
                                            rtbEasyText.Invoke(new Action(() => rtbEasyText.Refresh()));
                                        }
                                    }
                                }
                            }

                            //Relays
                            if (this.dicExternal_EnablesTesting[4] == 1 || this.dicExternal_EnablesTesting[4] == 2)
                            {
                                // Stage 4 (relays) starts at step 1 and ends at step 6, like the
                                // buttons stage. Starting it also zeroes iLimitOfRetest[4].
                                if (chkTestRL.Checked)
                                {
                                    if (this.dicInternal_TestingRoutines[4] == 1) //First time
                                    {
                                        this.dicExternal_EnablesTesting[4] = 2; //On status
                                        this.pnlProcessRL_Paint(sender, null);

                                        this.bFirstTime = false;
                                        this.btnRelays_Click(this.btnRelays, null);
                                        this.iLimitOfRetest[4] = 0; //Reset value
                                    }
                                    if (this.dicInternal_TestingRoutines[4] == 6) //NXT, end of test
                                    {
                                        // The relay readings thread is stopped before the window's
                                        // own close handler runs.
                                        Thread_StopValuesReadings_MRE_RL();

                                        this.btnCloseRly_Click(this.btnCloseRly, e);
                                        
                                        // Step 7 is set here so the step-6 branch cannot match
                                        // again. Status 3 below also keeps the whole stage from
                                        // being entered.
                                        this.dicInternal_TestingRoutines[4] = 7;
                                        Thread.Sleep(100);

                                        //Stop status
                                        this.dicExternal_EnablesTesting[4] = 3;
                                        this.pnlProcessRL_Paint(sender, null);

                                        this.bTheNextText = true; //Send control for next accuse routine

                                        if (iPrivilegeFE == 4)
                                        {
                                            this.rtbEasyText.Invoke(new Action(() => this.rtbEasyText.SelectionColor = Color.White));
                                            this.rtbEasyText.Invoke(new Action(() => this.rtbEasyText.AppendText("   Seção de testes dos Relês ....................: ")));
                                            // The relay verdict is read from the whole iVectorPass
                                            // array. Any 0 or any 2 anywhere gives red "Falha",
                                            // otherwise lime "Aprovado"; an array of only 1s
                                            // passes.
                                            this.rtbEasyText.Invoke(new Action(() => this.rtbEasyText.SelectionColor = ((this.iVectorPass.Contains(0) == true || this.iVectorPass.Contains(2) == true)) ? Color.Red : Color.Lime));
                                            this.rtbEasyText.Invoke(new Action(() => this.rtbEasyText.AppendText((((this.iVectorPass.Contains(0) == true || this.iVectorPass.Contains(2) == true)) ? "Falha" : "Aprovado") + System.Environment.NewLine)));
                                            this.rtbEasyText.Invoke(new Action(() => this.rtbEasyText.Refresh()));
                                        }
                                    }
                                }
                            }

                            //Output Current
                            if (this.dicExternal_EnablesTesting[5] == 1 || this.dicExternal_EnablesTesting[5] == 2)
                            {
                                // Stage 5 (output current) uses step 1 to open, 2 to switch to
                                // automatic, 3 to read results and 4 to close. The steps are
                                // checked in that order within one tick, so a step set by an
                                // earlier branch is acted on later in the same pass: step 3 ends
                                // at 4, and the close runs at once.
                                if (chkTestCO.Checked == true)
                                {
                                    //For testing only EP3 ...
                                    if (iIDTpEquipment == iEQUIPMENT_EP3)
                                    {
                                        // For EP3 the current test is skipped. Status 3 and step 5
                                        // are forced, so none of the step branches below match,
                                        // and sensor calibration (stage 6) is requested directly.
                                        // bTheNextText is not set on this path, so no list-driven
                                        // stage is requested by it.
                                        this.dicExternal_EnablesTesting[5] = 3; //the control stops here
                                        this.dicInternal_TestingRoutines[5] = 5; //end aging test to initiate the SC-Sensors Calibration
                                        this.dicExternal_EnablesTesting[6] = 1; //sensor calibration solicitation
                                    }
                                    if (this.dicInternal_TestingRoutines[5] == 1) //First time
                                    {
                                        this.dicExternal_EnablesTesting[5] = 2; //On status
                                        this.pnlProcessCO_Paint(sender, null);

                                        this.bFirstTime = false;
                                        this.btnCurrentOutput_Click(this.btnOutputCurrent, null);
                                    }
                                    // Step 2 switches to automatic mode only when automatic is not
                                    // already checked, and clears bGroundZero at the same time.
                                    if (this.dicInternal_TestingRoutines[5] == 2) //WCO message wait
                                    {
                                        if (this.rdbAutomaticCO.Checked == false)
                                        {
                                            this.bGroundZero = false;

                                            this.rdbAutomaticCO.Invoke(new Action(() => this.rdbAutomaticCO.Checked = true));
                                            this.rdbManualCO.Invoke(new Action(() => this.rdbManualCO.Checked = false));
                                        }
                                    }
                                    // Step 3 copies five results from the dtReport rows with id 1
                                    // to 5 onto labels found by name. dicValuesCO maps the row
                                    // position to the label suffix; for example, row id 3 goes to
                                    // lblValueCOP10 and lblTestCOP10.
                                    if (this.dicInternal_TestingRoutines[5] == 3) //Send SC
                                    {
                                        this.iLimitOfRetest[5] = 0; //Reset value

                                        //Verify test to routines one by one
                                        Dictionary<int, string> dicValuesCO = new Dictionary<int, string>
                                        {
                                            { 1, "00" }, { 2, "04" }, { 3, "10" }, { 4, "20" }, { 5, "AD" }
                                        };
                                        
                                        for (int i = 0; i < 5; i++)
                                        {
                                            UInt16 uiValue = 0;
                                            Int16 bPass = 0;

                                            // A missing row ends the loop early. Labels for that
                                            // row and for any later ones keep their previous text,
                                            // and the step still moves to 4.
                                            DataRow dataRow = dtReport.Select("id = " + (i + 1)).FirstOrDefault();
                                            if (dataRow != null)
                                            {
                                                // These casts are unboxing conversions, so the
                                                // "value" column must hold UInt16 values and "pass"
                                                // must hold Int16 values. Any other stored type
                                                // throws InvalidCastException.
                                                uiValue = (UInt16)dataRow["value"];
                                                bPass = (Int16)dataRow["pass"];
                                            }
                                            else
                                                break;

                                            //Save it
                                            this.iParcialResult[i] = bPass;

                                            //Result of current reading for updated user interface
                                            Control lblValue = this.Controls.Find("lblValueCOP" + dicValuesCO[(i + 1)], true).FirstOrDefault() as Label;
                                            // The custom format pads to five digits and puts a
                                            // group separator between the placeholders. With a
                                            // comma separator, 1234 shows as "01,234" and 7 shows
                                            // as "00,007".
                                            lblValue.Invoke(new Action(() => lblValue.Text = string.Format("{0:00,000}", uiValue)));

                                            //Result of test for updated user interface
                                            Control lblTests = this.Controls.Find("lblTestCOP" + dicValuesCO[(i + 1)], true).FirstOrDefault() as Label;
                                            // Pass code 1 shows lime "Aprovado" and code 2 shows
                                            // red "Falha". Any other code leaves the label's
                                            // previous text and colour, though it is still stored
                                            // in iParcialResult.
                                            if (bPass == 1)
                                            {
                                                lblTests.Invoke(new Action(() => lblTests.ForeColor = Color.Lime));
                                                lblTests.Invoke(new Action(() => lblTests.Text = "Aprovado"));
                                            }
                                            // On a failure, while the retry counter is below
                                            // nudNumberOfTimesCO, the counter is bumped, i is
                                            // reset and the loop continues, which skips this row's
                                            // refresh. Once the counter reaches the limit,
                                            // failures fall through to the refresh.
                                            if (bPass == 2)
                                            {
                                                lblTests.Invoke(new Action(() => lblTests.ForeColor = Color.Red));
                                                lblTests.Invoke(new Action(() => lblTests.Text = "Falha"));

                                                //Retest up to 3 occurrences
                                                if (this.iLimitOfRetest[4] < (int)this.nudNumberOfTimesCO.Value)
                                                {
                                                    this.iLimitOfRetest[4]++;
                                                    i = 0; //Reset for conversions non-pass
                                                    continue;
                                                }
                                            }

                                            lblTests.Invoke(new Action(() => lblTests.Refresh()));
                                        }

                                        //Order for next test
                                        dicInternal_TestingRoutines[5] = 4; //NXT
                                        // After the loop the step moves to 4, so the close branch
                                        // just below runs on this same tick.
                                        this.iLimitOfRetest[5] = 0;
                                    }
                                    if (this.dicInternal_TestingRoutines[5] == 4) //NXT, end of test
                                    {
                                        // Closing goes through the window's own close handler,
                                        // then a 500 ms pause, before status 3 and bTheNextText
                                        // pass control to the next listed stage.
                                        this.btnCloseCO_Click(this.btnCloseCO, e);
                                        Thread.Sleep(500);

                                        //Stop status
                                        this.dicExternal_EnablesTesting[5] = 3;
                                        this.pnlProcessCO_Paint(sender, null);

                                        this.bTheNextText = true; //Send control for next accuse routine
                                    }
                                }
                            }

                            //Sensor Calibration
                            if (this.dicExternal_EnablesTesting[6] == 1 || this.dicExternal_EnablesTesting[6] == 2)
                            {
                                // Stage 6 (sensor calibration) goes through step 1 to open, 2 to
                                // switch to automatic, 4 to judge and 5 to close. This handler
                                // takes no action at step 3 and waits for the step to become 4.
                                if (chkTestSC.Checked)
                                {
                                    if (this.dicInternal_TestingRoutines[6] == 1) //First time
                                    {
                                        this.dicExternal_EnablesTesting[6] = 2; //On status
                                        this.pnlProcessSC_Paint(sender, null);

                                        this.bFirstTime = false;
                                        this.btnSensorsCalibration_Click(this.btnSensorsCalibration, null);
                                    }
                                    // Step 2 always forces automatic mode and moves to step 3 on
                                    // the same tick.
                                    if (this.dicInternal_TestingRoutines[6] == 2) //SC message wait
                                    {
                                        //Put automatic mode
                                        this.rdbAutomaticSC.Invoke(new Action(() => this.rdbAutomaticSC.Checked = true));
                                        this.rdbManualSC.Invoke(new Action(() => this.rdbManualSC.Checked = false));

                                        //Order for next test handled by dicInternal_TestingRoutines[6] 3, 4 and 5
                                        this.dicInternal_TestingRoutines[6] = 3;
                                    }
                                    // At step 4, a 2 anywhere in dicControlSen triggers a retry
                                    // while iLimitOfRetest[6] is below nudNumberOfTimesSC_SG: the
                                    // counter rises and the step goes back to 1, so the next tick
                                    // reopens calibration. Example: with a limit of 2 and a
                                    // counter starting at 0, two retries happen, and then the
                                    // stage ends with bScanning cleared.
                                    if (this.dicInternal_TestingRoutines[6] == 4) //SC end
                                    {
                                        //Is used to necessity of future reading the observation: Sc not accepted.
                                        //Repeat the test until limit of user from nudNumberOfTimesSC_SG.Value
                                        if (this.dicControlSen.ContainsValue(2) && this.iLimitOfRetest[6] < (int)this.nudNumberOfTimesSC_SG.Value)
                                        {
                                            this.iLimitOfRetest[6]++;
                                            this.dicInternal_TestingRoutines[6] = 1; //Return
                                        }
                                        else
                                        {
                                            //This flag stops the sc/sg labels reading
                                            this.bScanning = false;

                                            //Order for next test
                                            this.dicInternal_TestingRoutines[6] = 5; //NXT
                                        }
                                    }
                                    // Closing the window requests gauging (stage 7) directly and
                                    // also sets bTheNextText. The next stage in lstNumberOfTest is
                                    // therefore requested on the next tick as well.
                                    if (this.dicInternal_TestingRoutines[6] == 5) //NXT, end of test
                                    {
                                        //Simulates to press button on correct cal of sc and close the window
                                        this.btnCloseSensors_Click(this.btnCloseSensors, e);

                                        //Let's gauging trigger
                                        this.dicExternal_EnablesTesting[7] = 1;

                                        //Stop status
                                        this.dicExternal_EnablesTesting[6] = 3;
                                        this.pnlProcessSC_Paint(sender, null);

                                        this.bTheNextText = true; //Send control for next accuse routine
                                    }
                                }
                            }

                            //Sensor Gauging
                            if (this.dicExternal_EnablesTesting[7] == 1 || this.dicExternal_EnablesTesting[7] == 2)
                            {
                                // Stage 7 (gauging) opens its window at step 1, presses the
                                // gauging button after a 500 ms pause at step 3, and judges the
                                // result at step 4.
                                if (chkTestSG.Checked)
                                {
                                    if (this.dicInternal_TestingRoutines[7] == 1) //First time
                                    {
                                        this.dicExternal_EnablesTesting[7] = 2; //On status
                                        this.pnlProcessSG_Paint(sender, null);

                                        this.bFirstTime = false;
                                        this.btnSensorsGauging_Click(this.btnSensorsGauging, null);
                                    }
                                    // The pause and the gauging press repeat on every tick for as
                                    // long as the step stays 3.
                                    if (this.dicInternal_TestingRoutines[7] == 3) //T000
                                    {
                                        System.Threading.Thread.Sleep(500);
                                        this.btnGauging_Click(this.btnGauging, null);
                                    }
                                    // A 2 anywhere in iPassSG means a failed reading. While
                                    // iLimitOfRetest[7] is below nudNumberOfTimesSC_SG, the step
                                    // goes back to 3 rather than 1, so the window stays open and
                                    // only the gauging press is repeated.
                                    if (this.dicInternal_TestingRoutines[7] == 4) //ST end
                                    {
                                        //Is used to necessity of future reading the observation: Sg not accepted.
                                        //Repeat the test until limit of user from nudNumberOfTimesSC_SG.Value
                                        if (this.iPassSG.Contains(2) && this.iLimitOfRetest[7] < (int)this.nudNumberOfTimesSC_SG.Value)
                                        {
                                            this.iLimitOfRetest[7]++;
                                            this.dicInternal_TestingRoutines[7] = 3; //Return
                                        }
                                        else
                                        {
                                            // On the last pass the reading threads are stopped
                                            // before the stage is marked 3 and the save (stage 8)
                                            // is requested.
                                            Thread_StopValuesReadings_MRE_SG_T000_T070_T170_T200();

                                            //Stop status
                                            this.dicExternal_EnablesTesting[7] = 3;
                                            this.pnlProcessSG_Paint(sender, null);

                                            // Only the final pass of gauging requests the save and
                                            // hands on to the next routine; a retry does neither.
                                            this.dicExternal_EnablesTesting[8] = 1; //Let's a save routine trigger

                                            this.bTheNextText = true; //Send control for next accuse routine
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        #region | " SEQUENCE TO SAVE " |

                        //Save result only after full tests
                        if (this.dicExternal_EnablesTesting[8] == 1) //test ativiation for all
                        {
                            // The save and the final result run only when all seven test
                            // checkboxes are ticked. If any box is cleared, stage 8 stays at 1 and
                            // this block is checked again on every tick with no effect.
                            if (chkTestLD.Checked) //Does it mean all others were included in this test
                            {
                                if (chkTestBR.Checked)
                                {
                                    if (chkTestBT.Checked)
                                    {
                                        if (chkTestRL.Checked)
                                        {
                                            if (chkTestCO.Checked)
                                            {
                                                if (chkTestSC.Checked)
                                                {
                                                    if (chkTestSG.Checked)
                                                    {
                                                        //End testes
                                                        btnEmergencyStop.Invoke(new Action(() => btnEmergencyStop_Click(null, null)));
                                                        // The emergency-stop handler runs on
                                                        // btnEmergencyStop's thread with null arguments.
                                                        // bStartTests is then cleared, which sends later
                                                        // ticks to the idle branch and starts the LED copy
                                                        // again.
                                                        this.bStartTests = false;

                                                        //Change button color to ... again
                                                        this.btnStartTests.Invoke(new Action(() => this.btnStartTests.Text = "FIM DOS TESTES"));
                                                        // The start button caption is changed to mark the
                                                        // end of the run and repainted at once.
                                                        this.btnStartTests.Invoke(new Action(() => this.btnStartTests.Refresh()));

                                                        //Time of running
                                                        tsDuration = DateTime.Now - dtTestsTimer;
                                                        // The final duration is taken at this moment and
                                                        // uses the same minutes:seconds text as during the
                                                        // run.
                                                        this.lblTestsTimer.Text = "Duração: " + tsDuration.Minutes.ToString("00") + ":" + tsDuration.Seconds.ToString("00");

                                                        //Enebles PictureBox's EasyMode
                                                        btnEasyEmergencyStop.Invoke(new Action(() => btnEasyEmergencyStop.Visible = false));
                                                        btnEasyEmergencyStop.Invoke(new Action(() => btnEasyEmergencyStop.Refresh()));

                                                        //Time of running in EasyMode
                                                        this.lblEasyTestsTimer.Text = "Duração: " + tsDuration.Minutes.ToString("00") + ":" + tsDuration.Seconds.ToString("00");

                                                        //Disable PictureBox of EasyMode
                                                        this.picEasyProcess.Invoke(new Action(() => this.picEasyProcess.Visible = false));
                                                        this.picEasyProcess.Invoke(new Action(() => this.picEasyProcess.Refresh()));

                                                        //To register product in database
                                                        if (SaveInDatabase()) //If it's true
                                                        {
                                                            // Runs only when SaveInDatabase returns true. The
                                                            // wait cursor is set, and each version is stored as
                                                            // its two parts joined by a comma, so "2" and "1"
                                                            // become "2,1"; the product code is stored under its
                                                            // own key.
                                                            Cursor.Current = Cursors.WaitCursor;

                                                            //Save choice of user in registry
                                                            cm.saveRegistry("TheLastChoiceOfHardwareVersion", this.txtHardwareVersionP1.Text + "," + this.txtHardwareVersionP2.Text);
                                                            cm.saveRegistry("TheLastChoiceOfFirmwareVersion", this.txtFirmwareVersionP1.Text + "," + this.txtFirmwareVersionP2.Text);
                                                            cm.saveRegistry("TheProductCodeOrModel", this.txtProductCode.Text);

                                                            var bResult = true;

                                                            #region | " TO PRINT REPORT CARD " |

                                                            //Request the light device of printing
                                                            if (this.iPrivilegeFE != 4 && Convert.ToInt16(cm.readRegistry("isConnected")) == 1 && this.iTest == 20 && bResult == true)
                                                            {
                                                                //Storage to save offset values informed by user
                                                                string sUTest1 = string.Empty;
                                                                // The printed report is prepared only outside
                                                                // EasyMode, when the isConnected registry value is 1
                                                                // and iTest is 20.
                                                                string sUTest2 = string.Empty;
                                                                string sUTest3 = string.Empty;
                                                                string sUTest4 = string.Empty;

                                                                //Save workspace values
                                                                if (this.rdbReportShowValuesAdjusted.Checked == true)
                                                                {
                                                                    // When adjusted values are chosen, the report shows
                                                                    // the nudTemperature1 to 4 settings; otherwise it
                                                                    // shows the T000 sensor settings. Each value becomes
                                                                    // text with a "°C" suffix, so 25.5 becomes "25.5°C"
                                                                    // under a culture that uses a point.
                                                                    sUTest1 = this.nudTemperature1.Value.ToString() + "°C";
                                                                    sUTest2 = this.nudTemperature2.Value.ToString() + "°C";
                                                                    sUTest3 = this.nudTemperature3.Value.ToString() + "°C";
                                                                    sUTest4 = this.nudTemperature4.Value.ToString() + "°C";
                                                                }
                                                                else
                                                                {
                                                                    sUTest1 = this.nudTemperatureS1_T000.Value.ToString() + "°C";
                                                                    sUTest2 = this.nudTemperatureS2_T000.Value.ToString() + "°C";
                                                                    sUTest3 = this.nudTemperatureS3_T000.Value.ToString() + "°C";
                                                                    sUTest4 = this.nudTemperatureS4_T000.Value.ToString() + "°C";
                                                                }

                                                                //Print
                                                                using (FormProductionTestReport_01 frm = new FormProductionTestReport_01())
                                                                {
                                                                    //Send id test for frm report card
                                                                    if (this.iIDTpEquipment == iEQUIPMENT_EP3)
                                                                    {
                                                                        //Read from database
                                                                        DataSet dataSet = cp.ViewData_ProductionEP3Last(iSerialNumber);
                                                                        // The latest production row for iSerialNumber is
                                                                        // read from the EP3 or EP4 data set, by table name,
                                                                        // into the form field dt.
                                                                        dt = dataSet.Tables["ProductionEP3Last"];
                                                                    }
                                                                    if (this.iIDTpEquipment == iEQUIPMENT_EP4)
                                                                    {
                                                                        //Read from database
                                                                        DataSet dataSet = cp.ViewData_ProductionEP4Last(iSerialNumber);
                                                                        dt = dataSet.Tables["ProductionEP4Last"];
                                                                    }

                                                                    // An empty result shows a warning telling the
                                                                    // operator to stop, and the return ends the whole
                                                                    // tick. The stage-8 reset, the result labels and the
                                                                    // checkbox re-enabling below are not reached on this
                                                                    // tick.
                                                                    if (dt.Rows.Count == 0)
                                                                    {
                                                                        sMsg = "     " + MTR("ContacteDesenvolvedor") + "     " + Environment.NewLine + Environment.NewLine;
                                                                        sMsg += "    Por favor, não faça mais nenhuma operação.";
                                                                        MessageBox.Show(sMsg, MTR("Atencao") + "...", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                                                        return;
                                                                    }

                                                                    // The report form takes its test type from the row's
                                                                    // TipoTeste column, plus the four temperature
                                                                    // strings and the whole table.
                                                                    frm.IIDTest = Convert.ToInt16(dt.Rows[0]["TipoTeste"]);
                                                                    frm.SWorkedTemperature1 = sUTest1.ToString();
                                                                    frm.SWorkedTemperature2 = sUTest2.ToString();
                                                                    frm.SWorkedTemperature3 = sUTest3.ToString();
                                                                    frm.SWorkedTemperature4 = sUTest4.ToString();
                                                                    frm.DT = dt;
                                                                    frm.Show();
                                                                }
                                                            }

                                                            #endregion
                                                        }

                                                        //For a new test or a test resetting
                                                        this.dicExternal_EnablesTesting[8] = 3;

                                                        //Enebles result ends
                                                        this.lblResultFinal.Invoke(new Action(() => lblResultFinal.Visible = true));
                                                        // Stage 8 was set to 3 just above, so this block
                                                        // does not repeat. Both result labels are made
                                                        // visible whatever iResultOfAll holds.
                                                        this.lblEasyResult.Invoke(new Action(() => lblEasyResult.Visible = true));

                                                        //Cases of results
                                                        if (this.iResultOfAll == 0)
                                                        {
                                                            // iResultOfAll chooses the colour and text: 0 gives
                                                            // white "NÃO TESTADO", 1 lime "APROVADO", 2 red
                                                            // "FALHA" and 3 orange "BURNING". Any other value
                                                            // leaves both labels with their earlier text and
                                                            // colour.
                                                            this.lblResultFinal.Invoke(new Action(() => this.lblResultFinal.BackColor = Color.White));
                                                            this.lblResultFinal.Invoke(new Action(() => this.lblResultFinal.Text = "NÃO TESTADO" + System.Environment.NewLine + System.Environment.NewLine + "Contacte o administrador da aplicação!"));
                                                            this.lblEasyResult.Invoke(new Action(() => this.lblEasyResult.BackColor = Color.White));
                                                            this.lblEasyResult.Invoke(new Action(() => this.lblEasyResult.Text = "Não testado,..." + System.Environment.NewLine + System.Environment.NewLine + "Contacte o administrador da aplicação!"));
                                                        }
                                                        if (this.iResultOfAll == 1)
                                                        {
                                                            this.lblResultFinal.Invoke(new Action(() => this.lblResultFinal.BackColor = Color.Lime));
                                                            this.lblResultFinal.Invoke(new Action(() => this.lblResultFinal.Text = "APROVADO" + System.Environment.NewLine + System.Environment.NewLine + "Avançe para a próxima etapa."));
                                                            this.lblEasyResult.Invoke(new Action(() => this.lblEasyResult.BackColor = Color.Lime));
                                                            this.lblEasyResult.Invoke(new Action(() => this.lblEasyResult.Text = "Aprovado em todos os testes,..." + System.Environment.NewLine + System.Environment.NewLine + "Avançe para a próxima etapa."));
                                                        }
                                                        if (this.iResultOfAll == 2)
                                                        {
                                                            this.lblResultFinal.Invoke(new Action(() => this.lblResultFinal.BackColor = Color.Red));
                                                            this.lblResultFinal.Invoke(new Action(() => this.lblResultFinal.Text = "FALHA" + System.Environment.NewLine + System.Environment.NewLine + "Exige manutenção."));
                                                            this.lblEasyResult.Invoke(new Action(() => this.lblEasyResult.BackColor = Color.Red));
                                                            this.lblEasyResult.Invoke(new Action(() => this.lblEasyResult.Text = "Falha, requer manutenção,..." + System.Environment.NewLine + System.Environment.NewLine + "Exige manutenção."));
                                                        }
                                                        if (this.iResultOfAll == 3)
                                                        {
                                                            this.lblResultFinal.Invoke(new Action(() => this.lblResultFinal.BackColor = Color.Orange));
                                                            this.lblResultFinal.Invoke(new Action(() => this.lblResultFinal.Text = "BURNING" + System.Environment.NewLine + System.Environment.NewLine + "Aguarde o tempo mínimo para aprovado."));
                                                            this.lblEasyResult.Invoke(new Action(() => this.lblEasyResult.BackColor = Color.Orange));
                                                            this.lblEasyResult.Invoke(new Action(() => this.lblEasyResult.Text = "Necessita de Burning,..." + System.Environment.NewLine + System.Environment.NewLine + "Aguarde o tempo mínimo para aprovado."));
                                                        }

                                                        this.lblResultFinal.Invoke(new Action(() => this.lblResultFinal.Refresh()));
                                                        this.lblEasyResult.Invoke(new Action(() => this.lblEasyResult.Refresh()));

                                                        if(iPrivilegeFE == 4) //enable or disable if ep3 isn't check channels
                                                        {
                                                            // In EasyMode the start button and the serial-number
                                                            // input are disabled once the run ends.
                                                            btnEasyStartTests.Invoke(new Action(() => btnEasyStartTests.Enabled = false));
                                                            btnEasyStartTests.Invoke(new Action(() => btnEasyStartTests.Refresh()));

                                                            nudEasyTestSNB.Invoke(new Action(() => nudEasyTestSNB.Enabled = false));
                                                            nudEasyTestSNB.Invoke(new Action(() => nudEasyTestSNB.Refresh()));
                                                        }

                                                        //Enable objects edition disables in testing
                                                        chkTestLD.Invoke(new Action(() => chkTestLD.Enabled = true));
                                                        // The test checkboxes are enabled again so the
                                                        // selection can be changed before the next run.
                                                        chkTestBR.Invoke(new Action(() => chkTestBR.Enabled = true));
                                                        chkTestBT.Invoke(new Action(() => chkTestBT.Enabled = true));
                                                        chkTestRL.Invoke(new Action(() => chkTestRL.Enabled = true));
                                                        chkTestCO.Invoke(new Action(() => chkTestCO.Enabled = true));
                                                        chkTestSC.Invoke(new Action(() => chkTestSC.Enabled = true));
                                                        chkTestSG.Invoke(new Action(() => chkTestSG.Enabled = true));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        // While no run is active, b1Position to b4Position are set back to true on
                        // every tick, and the easy start button shows its normal caption.
                        this.b1Position = true; //Reset
                        this.b2Position = true; //Reset
                        this.b3Position = true; //Reset
                        this.b4Position = true; //Reset

                        //Change button color to normal
                        this.btnEasyStartTests.Invoke(new Action(() => btnEasyStartTests.Text = "Iniciar Testes"));
                        this.btnEasyStartTests.Invoke(new Action(() => btnEasyStartTests.Refresh()));
                    }
                }
            }

            //Only for type test on "EasyMode", only open
            if (iPrivilegeFE == 4 && bStartTests == false)
                CheckForEquipmentIfEasyFace(mySerialPort); //if wasn't necessary to refresh biding before

            #region | " RESET CAMERA FOR CHECKING OR DOUBLECHECK OF BUTTONS CLICKED SUGGEST IN EASYMODE IN ANY TIME " |

            //Verify the canvas switch blocking or run while FE is Easy and no straight test runs
            if (iStatusCamera == 0 && bStartTests == false && puc.CurrentDevice.Name == "Logitech HD Webcam C270")
            {
                // With no run active, iStatusCamera at 0 and one particular capture device
                // selected, capture is restarted, and iStatusCamera records whether any of
                // lblLED00 to lblLED03 is red. A value of 1 lets the check after stage 1 stop the
                // camera once the LD step is 3 or LD is unticked, which resets it to 0 so this
                // restart is tried again.
                if (puc.StartCamera())
                {
                    // Only the labels of the four S fields are checked, and their red state comes
                    // from the last LED copy.
                    if (this.lblLED00.ForeColor == Color.Red || this.lblLED01.ForeColor == Color.Red || this.lblLED02.ForeColor == Color.Red || this.lblLED03.ForeColor == Color.Red)
                    {
                        this.tssSignalCV.ForeColor = Color.Red;
                        this.iStatusCamera = 1;
                    }
                    else
                    {
                        this.tssSignalCV.ForeColor = Color.Black;
                        // Black and 0 are used both when the start shows no red S label and when
                        // the start fails, so the restart is attempted again on the next tick.
                        this.iStatusCamera = 0; //Not dirty first try
                    }
                }
                else
                {
                    this.tssSignalCV.ForeColor = Color.Black;
                    this.iStatusCamera = 0; //Not dirty first try
                }
            }

            //To EP4 routine canvas turn off camera end tests
            if (puc.CurrentDevice.Name == "Integrated Webcam")
            {
                // For the other named device, the camera is stopped at the end of every tick,
                // during a run or not. The source still exists afterwards, so the start at the top
                // of the tick does not reopen it; only the port part restarts it, and only when no
                // run is active.
                puc.StopCamera(); //New form of canvas control
            }

            #endregion
        }

        #endregion

    }

    #endregion

}
