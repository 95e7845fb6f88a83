/*
 * Mirrors the LED values exposed by puc onto pairs of form labels in an endless polling loop, and
 * during an LED test records which of 36 LEDs have shown their own code. For each LED, 0 paints
 * its labels dark, one fixed code paints them red, and any other value leaves them unchanged;
 * every label change goes through Invoke. While bTestLD is set, each pass also writes the counter
 * iL to register 147 with Command06_WriteRegister, and once iL passes 36 it calls btnTestLD_Click.
 * A second block, picked by teste_interno, can write register 160 and then folds iResultTestLD
 * into four pass flags in iResultFinalLD and four digit strings. The method finishes by storing 3
 * in dicInternal_TestingRoutines[1], which, together with a nonzero iModoExecucao, stops the
 * loop's repainting.
 */
using MySql.Data.MySqlClient;
using Renci.SshNet;
using Renci.SshNet.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        /// <summary>
        /// Has two blocks, chosen by teste_interno. Block 0 polls forever. Each pass makes sure the
        /// camera is running, repaints every LED label from puc unless the routine is marked 3, and
        /// during an LED test latches hits and steps register 147. Block 1 can ask the device for
        /// LED validation through register 160, then summarises iResultTestLD per group. Labels are
        /// changed only through Invoke, so each change runs on the thread that owns the label and
        /// the caller waits for it to finish.
        /// </summary>
        private void RefreshTheLEDsDisplays()
        {

            // Picks the block below. 0 runs the continuous display loop, and 1 runs the validation
            // and summary. Any other value runs neither, leaving only the final status assignment.
            int teste_interno = 0;


            if (teste_interno == 0)
            {
                #region Prototipação dos LEDs
                foreach (Control page in myElementHost.Controls)
                {
                    foreach (Control control in page.Controls)
                    {
                    }

                }

                #endregion

                #region Realiza Atualização Automática dos LEDs

                // The loop has no exit condition. Every exception is caught inside it, so a pass
                // that throws simply ends where it threw, and the next pass starts over with fresh
                // puc values.
                while (true)
                {
                    try
                    {
                      

                        // Restarts the camera whenever its video source reports it is not running,
                        // before any LED value is read in this pass.
                        if (!puc._videoSource.IsRunning )
                            puc.StartCamera();

                        // Repaints only while routine entry 1 is not 3, or while iModoExecucao is
                        // 0. Once the end of this method has stored 3 there, updates stop unless
                        // iModoExecucao is 0. The test-marking region further down sits inside
                        // this same condition, so it pauses along with the display.
                        if ((dicInternal_TestingRoutines[1] != 3) || (iModoExecucao == 0))
                        {
                            #region Atualização das Entradas

                            // Every LED follows the same rule. A value of 0 paints its label
                            // black, the LED's own code paints it red, and any other value leaves
                            // the previous colour. S1's code is 100. Throughout this method the
                            // code equals 100 plus the number of the lblLEDnn label it drives; S4
                            // is the exception, driving lblLED00 with 103.
                            if (puc.LED_S1 == 0)
                            {
                                // The lambda passed to Invoke runs on the label's owning thread;
                                // Invoke returns only after the colour has been set.
                                lblLED01.Invoke(new Action(() => lblLED01.ForeColor = System.Drawing.Color.Black));
                            }
                            else if (puc.LED_S1 == 100)
                            {
                                lblLED01.Invoke(new Action(() => lblLED01.ForeColor = System.Drawing.Color.Red));
                            }
                            // Refresh forces an immediate repaint and runs on every pass, even
                            // when the value matched neither 0 nor the code and the colour was
                            // left as it was.
                            lblLED01.Invoke(new Action(() => lblLED01.Refresh()));

                            // S2 uses code 101 on lblLED02, following the 100-plus-label-number
                            // rule.
                            if (puc.LED_S2 == 0)
                            {
                                lblLED02.Invoke(new Action(() => lblLED02.ForeColor = System.Drawing.Color.Black));
                            }
                            else if (puc.LED_S2 == 101)
                            {
                                lblLED02.Invoke(new Action(() => lblLED02.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED02.Invoke(new Action(() => lblLED02.Refresh()));

                            // S3 uses code 102 on lblLED03.
                            if (puc.LED_S3 == 0)
                            {
                                lblLED03.Invoke(new Action(() => lblLED03.ForeColor = System.Drawing.Color.Black));
                            }
                            else if (puc.LED_S3 == 102)
                            {
                                lblLED03.Invoke(new Action(() => lblLED03.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED03.Invoke(new Action(() => lblLED03.Refresh()));

                            // S4 is shown on lblLED00, and its code 103 sits between S3's 102 and
                            // T1's 104. The test region below therefore gives S4 result index 0.
                            if (puc.LED_S4 == 0)
                            {
                                lblLED00.Invoke(new Action(() => lblLED00.ForeColor = System.Drawing.Color.Black));
                            }
                            else if (puc.LED_S4 == 103)
                            {
                                lblLED00.Invoke(new Action(() => lblLED00.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED00.Invoke(new Action(() => lblLED00.Refresh()));
                            #endregion

                            #region Atualização das SAÍDAS TRANSISTOR
                            // Each transistor output drives two labels, lblLED_Tn and lblLEDnn,
                            // which always receive the same colour. Only the lblLEDnn label gets
                            // an explicit Refresh call.
                            if (puc.LED_T1 == 0)
                            {
                                lblLED_T1.Invoke(new Action(() => lblLED_T1.ForeColor = System.Drawing.Color.Black));
                                lblLED04.Invoke(new Action(() => lblLED04.ForeColor = System.Drawing.Color.Black));
                            }
                            else if (puc.LED_T1 == 104)
                            {
                                // T1's code 104 matches lblLED04, continuing the numbering
                                // straight after the four inputs.
                                lblLED_T1.Invoke(new Action(() => lblLED_T1.ForeColor = System.Drawing.Color.Red));
                                lblLED04.Invoke(new Action(() => lblLED04.ForeColor = System.Drawing.Color.Red));
                            }
                            // Only lblLED04 is refreshed here; lblLED_T1 gets its new colour
                            // without a Refresh call.
                            lblLED04.Invoke(new Action(() => lblLED04.Refresh()));

                            // T2 to T4 repeat T1's pattern with codes 105 to 107 and labels
                            // lblLED05 to lblLED07.
                            if (puc.LED_T2 == 0)
                            {
                                lblLED_T2.Invoke(new Action(() => lblLED_T2.ForeColor = System.Drawing.Color.Black));
                                lblLED05.Invoke(new Action(() => lblLED05.ForeColor = System.Drawing.Color.Black));
                            }
                            else if (puc.LED_T2 == 105)
                            {
                                lblLED_T2.Invoke(new Action(() => lblLED_T2.ForeColor = System.Drawing.Color.Red));
                                lblLED05.Invoke(new Action(() => lblLED05.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED05.Invoke(new Action(() => lblLED05.Refresh()));

                            if (puc.LED_T3 == 0)
                            {
                                lblLED_T3.Invoke(new Action(() => lblLED_T3.ForeColor = System.Drawing.Color.Black));
                                lblLED06.Invoke(new Action(() => lblLED06.ForeColor = System.Drawing.Color.Black));
                            }
                            else if (puc.LED_T3 == 106)
                            {
                                lblLED_T3.Invoke(new Action(() => lblLED_T3.ForeColor = System.Drawing.Color.Red));
                                lblLED06.Invoke(new Action(() => lblLED06.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED06.Invoke(new Action(() => lblLED06.Refresh()));

                            if (puc.LED_T4 == 0)
                            {
                                lblLED_T4.Invoke(new Action(() => lblLED_T4.ForeColor = System.Drawing.Color.Black));
                                lblLED07.Invoke(new Action(() => lblLED07.ForeColor = System.Drawing.Color.Black));
                            }
                            else if (puc.LED_T4 == 107)
                            {
                                lblLED_T4.Invoke(new Action(() => lblLED_T4.ForeColor = System.Drawing.Color.Red));
                                lblLED07.Invoke(new Action(() => lblLED07.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED07.Invoke(new Action(() => lblLED07.Refresh()));
                            #endregion

                            #region Atualização das SAÍDAS TRANSISTOR DO EXPANSOR
                            // Expansion outputs E1 to E4 follow the transistor pattern, with codes
                            // 108 to 111, their own lblLED_En labels, and lblLED08 to lblLED11.
                            if (puc.LED_E1 == 0)
                            {
                                lblLED_E1.Invoke(new Action(() => lblLED_E1.ForeColor = System.Drawing.Color.Black));
                                lblLED08.Invoke(new Action(() => lblLED08.ForeColor = System.Drawing.Color.Black));
                            }
                            else if (puc.LED_E1 == 108)
                            {
                                lblLED_E1.Invoke(new Action(() => lblLED_E1.ForeColor = System.Drawing.Color.Red));
                                lblLED08.Invoke(new Action(() => lblLED08.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED08.Invoke(new Action(() => lblLED08.Refresh()));

                            // E2 uses code 109 on lblLED_E2 and lblLED09.
                            if (puc.LED_E2 == 0)
                            {
                                lblLED_E2.Invoke(new Action(() => lblLED_E2.ForeColor = System.Drawing.Color.Black));
                                lblLED09.Invoke(new Action(() => lblLED09.ForeColor = System.Drawing.Color.Black));
                            }
                            else if (puc.LED_E2 == 109)
                            {
                                lblLED_E2.Invoke(new Action(() => lblLED_E2.ForeColor = System.Drawing.Color.Red));
                                lblLED09.Invoke(new Action(() => lblLED09.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED09.Invoke(new Action(() => lblLED09.Refresh()));

                            if (puc.LED_E3 == 0)
                            {
                                lblLED_E3.Invoke(new Action(() => lblLED_E3.ForeColor = System.Drawing.Color.Black));
                                lblLED10.Invoke(new Action(() => lblLED10.ForeColor = System.Drawing.Color.Black));
                            }
                            else if (puc.LED_E3 == 110)
                            {
                                lblLED_E3.Invoke(new Action(() => lblLED_E3.ForeColor = System.Drawing.Color.Red));
                                lblLED10.Invoke(new Action(() => lblLED10.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED10.Invoke(new Action(() => lblLED10.Refresh()));

                            // E4, with code 111, closes the numbered run before the scanner chips,
                            // whose codes start at 112.
                            if (puc.LED_E4 == 0)
                            {
                                lblLED_E4.Invoke(new Action(() => lblLED_E4.ForeColor = System.Drawing.Color.Black));
                                lblLED11.Invoke(new Action(() => lblLED11.ForeColor = System.Drawing.Color.Black));
                            }
                            else if (puc.LED_E4 == 111)
                            {
                                lblLED_E4.Invoke(new Action(() => lblLED_E4.ForeColor = System.Drawing.Color.Red));
                                lblLED11.Invoke(new Action(() => lblLED11.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED11.Invoke(new Action(() => lblLED11.Refresh()));
                            #endregion

                            #region   ATUALIZAÇÕES DOS LED DE STATUS DOS CHIPS DO SCANNER
                            // Scanner chip LEDs use dark red, RGB 110,0,0, for value 0 instead of
                            // black, and full Color.Red for their code. Chips D2, D1 and D0 each
                            // have eight LEDs, S0 to S7, but the codes do not follow S order:
                            // D2_S0 is 117, D2_S1 is 114, D2_S2 is 112. A change to one LED must
                            // therefore take its code and label from this table rather than from
                            // its position.
                            if (puc.LED_D2_S0 == 0)
                            {
                                // lblD2_Sn and its matching lblLEDnn always receive the same
                                // colour. As with the outputs, only the lblLEDnn label is
                                // refreshed.
                                lblD2_S0.Invoke(new Action(() => lblD2_S0.ForeColor = Color.FromArgb(110,0,0)));
                                lblLED17.Invoke(new Action(() => lblLED17.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D2_S0 == 117)
                            {
                                lblD2_S0.Invoke(new Action(() => lblD2_S0.ForeColor = System.Drawing.Color.Red));
                                lblLED17.Invoke(new Action(() => lblLED17.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED17.Invoke(new Action(() => lblLED17.Refresh()));


                            // D2's S0 to S7 drive labels 17, 14, 12, 13, 16, 15, 18 and 19 in that
                            // order, each label number matching the code minus 100.
                            if (puc.LED_D2_S1 == 0)
                            {
                                lblD2_S1.Invoke(new Action(() => lblD2_S1.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED14.Invoke(new Action(() => lblLED14.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D2_S1 == 114)
                            {
                                lblD2_S1.Invoke(new Action(() => lblD2_S1.ForeColor = System.Drawing.Color.Red));
                                lblLED14.Invoke(new Action(() => lblLED14.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED14.Invoke(new Action(() => lblLED14.Refresh()));

                            if (puc.LED_D2_S2 == 0)
                            {
                                lblD2_S2.Invoke(new Action(() => lblD2_S2.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED12.Invoke(new Action(() => lblLED12.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D2_S2 == 112)
                            {
                                lblD2_S2.Invoke(new Action(() => lblD2_S2.ForeColor = System.Drawing.Color.Red));
                                lblLED12.Invoke(new Action(() => lblLED12.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED12.Invoke(new Action(() => lblLED12.Refresh()));

                            if (puc.LED_D2_S3 == 0)
                            {
                                lblD2_S3.Invoke(new Action(() => lblD2_S3.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED13.Invoke(new Action(() => lblLED13.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D2_S3 == 113)
                            {
                                lblD2_S3.Invoke(new Action(() => lblD2_S3.ForeColor = System.Drawing.Color.Red));
                                lblLED13.Invoke(new Action(() => lblLED13.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED13.Invoke(new Action(() => lblLED13.Refresh()));

                            // D2_S4 uses code 116 on lblLED16, although S4 is the fifth LED of the
                            // chip.
                            if (puc.LED_D2_S4 == 0)
                            {
                                lblD2_S4.Invoke(new Action(() => lblD2_S4.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED16.Invoke(new Action(() => lblLED16.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D2_S4 == 116)
                            {
                                lblD2_S4.Invoke(new Action(() => lblD2_S4.ForeColor = System.Drawing.Color.Red));
                                lblLED16.Invoke(new Action(() => lblLED16.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED16.Invoke(new Action(() => lblLED16.Refresh()));

                            if (puc.LED_D2_S5 == 0)
                            {
                                lblD2_S5.Invoke(new Action(() => lblD2_S5.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED15.Invoke(new Action(() => lblLED15.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D2_S5 == 115)
                            {
                                lblD2_S5.Invoke(new Action(() => lblD2_S5.ForeColor = System.Drawing.Color.Red));
                                lblLED15.Invoke(new Action(() => lblLED15.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED15.Invoke(new Action(() => lblLED15.Refresh()));

                            if (puc.LED_D2_S6 == 0)
                            {
                                lblD2_S6.Invoke(new Action(() => lblD2_S6.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED18.Invoke(new Action(() => lblLED18.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D2_S6 == 118)
                            {
                                lblD2_S6.Invoke(new Action(() => lblD2_S6.ForeColor = System.Drawing.Color.Red));
                                lblLED18.Invoke(new Action(() => lblLED18.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED18.Invoke(new Action(() => lblLED18.Refresh()));

                            if (puc.LED_D2_S7 == 0)
                            {
                                lblD2_S7.Invoke(new Action(() => lblD2_S7.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED19.Invoke(new Action(() => lblLED19.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D2_S7 == 119)
                            {
                                lblD2_S7.Invoke(new Action(() => lblD2_S7.ForeColor = System.Drawing.Color.Red));
                                lblLED19.Invoke(new Action(() => lblLED19.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED19.Invoke(new Action(() => lblLED19.Refresh()));

                            // Chip D1 repeats D2's layout shifted by 8: labels 25, 22, 20, 21, 24,
                            // 23, 26, 27 and codes 125, 122, 120, 121, 124, 123, 126, 127.
                            if (puc.LED_D1_S0 == 0)
                            {
                                lblD1_S0.Invoke(new Action(() => lblD1_S0.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED25.Invoke(new Action(() => lblLED25.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D1_S0 == 125)
                            {
                                lblD1_S0.Invoke(new Action(() => lblD1_S0.ForeColor = System.Drawing.Color.Red));
                                lblLED25.Invoke(new Action(() => lblLED25.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED25.Invoke(new Action(() => lblLED25.Refresh()));


                            if (puc.LED_D1_S1 == 0)
                            {
                                lblD1_S1.Invoke(new Action(() => lblD1_S1.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED22.Invoke(new Action(() => lblLED22.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D1_S1 == 122)
                            {
                                lblD1_S1.Invoke(new Action(() => lblD1_S1.ForeColor = System.Drawing.Color.Red));
                                lblLED22.Invoke(new Action(() => lblLED22.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED22.Invoke(new Action(() => lblLED22.Refresh()));


                            // D1_S2 holds the lowest D1 code, 120, just as D2_S2 holds the lowest
                            // D2 code, 112.
                            if (puc.LED_D1_S2 == 0)
                            {
                                lblD1_S2.Invoke(new Action(() => lblD1_S2.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED20.Invoke(new Action(() => lblLED20.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D1_S2 == 120)
                            {
                                lblD1_S2.Invoke(new Action(() => lblD1_S2.ForeColor = System.Drawing.Color.Red));
                                lblLED20.Invoke(new Action(() => lblLED20.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED20.Invoke(new Action(() => lblLED20.Refresh()));

                            if (puc.LED_D1_S3 == 0)
                            {
                                lblD1_S3.Invoke(new Action(() => lblD1_S3.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED21.Invoke(new Action(() => lblLED21.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D1_S3 == 121)
                            {
                                lblD1_S3.Invoke(new Action(() => lblD1_S3.ForeColor = System.Drawing.Color.Red));
                                lblLED21.Invoke(new Action(() => lblLED21.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED21.Invoke(new Action(() => lblLED21.Refresh()));

                            if (puc.LED_D1_S4 == 0)
                            {
                                lblD1_S4.Invoke(new Action(() => lblD1_S4.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED24.Invoke(new Action(() => lblLED24.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D1_S4 == 124)
                            {
                                lblD1_S4.Invoke(new Action(() => lblD1_S4.ForeColor = System.Drawing.Color.Red));
                                lblLED24.Invoke(new Action(() => lblLED24.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED24.Invoke(new Action(() => lblLED24.Refresh()));

                            if (puc.LED_D1_S5 == 0)
                            {
                                lblD1_S5.Invoke(new Action(() => lblD1_S5.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED23.Invoke(new Action(() => lblLED23.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D1_S5 == 123)
                            {
                                lblD1_S5.Invoke(new Action(() => lblD1_S5.ForeColor = System.Drawing.Color.Red));
                                lblLED23.Invoke(new Action(() => lblLED23.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED23.Invoke(new Action(() => lblLED23.Refresh()));

                            if (puc.LED_D1_S6 == 0)
                            {
                                lblD1_S6.Invoke(new Action(() => lblD1_S6.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED26.Invoke(new Action(() => lblLED26.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D1_S6 == 126)
                            {
                                lblD1_S6.Invoke(new Action(() => lblD1_S6.ForeColor = System.Drawing.Color.Red));
                                lblLED26.Invoke(new Action(() => lblLED26.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED26.Invoke(new Action(() => lblLED26.Refresh()));

                            if (puc.LED_D1_S7 == 0)
                            {
                                lblD1_S7.Invoke(new Action(() => lblD1_S7.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED27.Invoke(new Action(() => lblLED27.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D1_S7 == 127)
                            {
                                lblD1_S7.Invoke(new Action(() => lblD1_S7.ForeColor = System.Drawing.Color.Red));
                                lblLED27.Invoke(new Action(() => lblLED27.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED27.Invoke(new Action(() => lblLED27.Refresh()));

                            // Chip D0 shifts the layout by a further 8: codes 133, 130, 128, 129,
                            // 132, 131, 134, 135 on labels 33, 30, 28, 29, 32, 31, 34, 35.
                            if (puc.LED_D0_S0 == 0)
                            {
                                lblD0_S0.Invoke(new Action(() => lblD0_S0.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED33.Invoke(new Action(() => lblLED33.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D0_S0 == 133)
                            {
                                lblD0_S0.Invoke(new Action(() => lblD0_S0.ForeColor = System.Drawing.Color.Red));
                                lblLED33.Invoke(new Action(() => lblLED33.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED33.Invoke(new Action(() => lblLED33.Refresh()));

                            if (puc.LED_D0_S1 == 0)
                            {
                                lblD0_S1.Invoke(new Action(() => lblD0_S1.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED30.Invoke(new Action(() => lblLED30.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D0_S1 == 130)
                            {
                                lblD0_S1.Invoke(new Action(() => lblD0_S1.ForeColor = System.Drawing.Color.Red));
                                lblLED30.Invoke(new Action(() => lblLED30.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED30.Invoke(new Action(() => lblLED30.Refresh()));

                            // D0_S2, with code 128 on lblLED28, is the lowest D0 code.
                            if (puc.LED_D0_S2 == 0)
                            {
                                lblD0_S2.Invoke(new Action(() => lblD0_S2.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED28.Invoke(new Action(() => lblLED28.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D0_S2 == 128)
                            {
                                lblD0_S2.Invoke(new Action(() => lblD0_S2.ForeColor = System.Drawing.Color.Red));
                                lblLED28.Invoke(new Action(() => lblLED28.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED28.Invoke(new Action(() => lblLED28.Refresh()));

                            if (puc.LED_D0_S3 == 0)
                            {
                                lblD0_S3.Invoke(new Action(() => lblD0_S3.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED29.Invoke(new Action(() => lblLED29.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D0_S3 == 129)
                            {
                                lblD0_S3.Invoke(new Action(() => lblD0_S3.ForeColor = System.Drawing.Color.Red));
                                lblLED29.Invoke(new Action(() => lblLED29.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED29.Invoke(new Action(() => lblLED29.Refresh()));

                            if (puc.LED_D0_S4 == 0)
                            {
                                lblD0_S4.Invoke(new Action(() => lblD0_S4.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED32.Invoke(new Action(() => lblLED32.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D0_S4 == 132)
                            {
                                lblD0_S4.Invoke(new Action(() => lblD0_S4.ForeColor = System.Drawing.Color.Red));
                                lblLED32.Invoke(new Action(() => lblLED32.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED32.Invoke(new Action(() => lblLED32.Refresh()));

                            if (puc.LED_D0_S5 == 0)
                            {
                                lblD0_S5.Invoke(new Action(() => lblD0_S5.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED31.Invoke(new Action(() => lblLED31.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D0_S5 == 131)
                            {
                                lblD0_S5.Invoke(new Action(() => lblD0_S5.ForeColor = System.Drawing.Color.Red));
                                lblLED31.Invoke(new Action(() => lblLED31.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED31.Invoke(new Action(() => lblLED31.Refresh()));
                            if (puc.LED_D0_S6 == 0)
                            {
                                lblD0_S6.Invoke(new Action(() => lblD0_S6.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED34.Invoke(new Action(() => lblLED34.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D0_S6 == 134)
                            {
                                lblD0_S6.Invoke(new Action(() => lblD0_S6.ForeColor = System.Drawing.Color.Red));
                                lblLED34.Invoke(new Action(() => lblLED34.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED34.Invoke(new Action(() => lblLED34.Refresh()));

                            // D0_S7 uses code 135, the highest code in this method, on lblLED35.
                            if (puc.LED_D0_S7 == 0)
                            {
                                lblD0_S7.Invoke(new Action(() => lblD0_S7.ForeColor = Color.FromArgb(110, 0, 0)));
                                lblLED35.Invoke(new Action(() => lblLED35.ForeColor = Color.FromArgb(110, 0, 0)));
                            }
                            else if (puc.LED_D0_S7 == 135)
                            {
                                lblD0_S7.Invoke(new Action(() => lblD0_S7.ForeColor = System.Drawing.Color.Red));
                                lblLED35.Invoke(new Action(() => lblLED35.ForeColor = System.Drawing.Color.Red));
                            }
                            lblLED35.Invoke(new Action(() => lblLED35.Refresh()));
                            #endregion

                            #region REALIZA OS TESTES PARA O THREAD

                            // While bTestLD is set, each pass latches a 1 into iResultTestLD for
                            // every LED currently showing its code. Nothing in this loop clears an
                            // entry, so an LED seen at its code in any pass stays marked. Index
                            // order is S4, S1, S2, S3, then T1 to T4, E1 to E4, and each of chips
                            // D2, D1 and D0 in S0 to S7 order: 36 entries, grouped as the summary
                            // block expects.
                            if (bTestLD)
                            {
                                // Index 0 belongs to S4, matching its label lblLED00, so entries 0
                                // to 3 follow label numbers 00 to 03 rather than input names S1 to
                                // S4.
                                if (puc.LED_S4 == 103)
                                    iResultTestLD[0] = 1;

                                if (puc.LED_S1 == 100)
                                    iResultTestLD[1] = 1;

                                if (puc.LED_S2 == 101)
                                    iResultTestLD[2] = 1;

                                if (puc.LED_S3 == 102)
                                    iResultTestLD[3] = 1;

                                // Entries 4 to 11 cover T1 to T4 and E1 to E4. Here index plus 100
                                // equals the code, for example T1 at index 4 with code 104.
                                if (puc.LED_T1 == 104)
                                    iResultTestLD[4] = 1;

                                if (puc.LED_T2 == 105)
                                    iResultTestLD[5] = 1;

                                if (puc.LED_T3 == 106)
                                    iResultTestLD[6] = 1;

                                if (puc.LED_T4 == 107)
                                    iResultTestLD[7] = 1;

                                if (puc.LED_E1 == 108)
                                    iResultTestLD[8] = 1;

                                if (puc.LED_E2 == 109)
                                    iResultTestLD[9] = 1;

                                if (puc.LED_E3 == 110)
                                    iResultTestLD[10] = 1;

                                if (puc.LED_E4 == 111)
                                    iResultTestLD[11] = 1;

                                // Chip entries follow S order, not code order. D2_S0, with code
                                // 117, lands at index 12, while D2_S2, with code 112, lands at
                                // index 14.
                                if (puc.LED_D2_S0 == 117)
                                    iResultTestLD[12] = 1;

                                if (puc.LED_D2_S1 == 114)
                                    iResultTestLD[13] = 1;

                                if (puc.LED_D2_S2 == 112)
                                    iResultTestLD[14] = 1;

                                if (puc.LED_D2_S3 == 113)
                                    iResultTestLD[15] = 1;

                                if (puc.LED_D2_S4 == 116)
                                    iResultTestLD[16] = 1;

                                if (puc.LED_D2_S5 == 115)
                                    iResultTestLD[17] = 1;

                                if (puc.LED_D2_S6 == 118)
                                    iResultTestLD[18] = 1;

                                if (puc.LED_D2_S7 == 119)
                                    iResultTestLD[19] = 1;

                                // D1 occupies indices 20 to 27, starting with D1_S0 at code 125.
                                if (puc.LED_D1_S0 == 125)
                                    iResultTestLD[20] = 1;

                                if (puc.LED_D1_S1 == 122)
                                    iResultTestLD[21] = 1;

                                if (puc.LED_D1_S2 == 120)
                                    iResultTestLD[22] = 1;

                                if (puc.LED_D1_S3 == 121)
                                    iResultTestLD[23] = 1;

                                if (puc.LED_D1_S4 == 124)
                                    iResultTestLD[24] = 1;

                                if (puc.LED_D1_S5 == 123)
                                    iResultTestLD[25] = 1;

                                if (puc.LED_D1_S6 == 126)
                                    iResultTestLD[26] = 1;

                                if (puc.LED_D1_S7 == 127)
                                    iResultTestLD[27] = 1;

                                // D0 occupies indices 28 to 35, starting with D0_S0 at code 133.
                                if (puc.LED_D0_S0 == 133)
                                    iResultTestLD[28] = 1;

                                if (puc.LED_D0_S1 == 130)
                                    iResultTestLD[29] = 1;

                                if (puc.LED_D0_S2 == 128)
                                    iResultTestLD[30] = 1;

                                if (puc.LED_D0_S3 == 129)
                                    iResultTestLD[31] = 1;

                                if (puc.LED_D0_S4 == 132)
                                    iResultTestLD[32] = 1;

                                if (puc.LED_D0_S5 == 131)
                                    iResultTestLD[33] = 1;

                                if (puc.LED_D0_S6 == 134)
                                    iResultTestLD[34] = 1;

                                // D0_S7 fills the last slot, index 35, so the array needs at least
                                // 36 entries.
                                if (puc.LED_D0_S7 == 135)
                                    iResultTestLD[35] = 1;

                                // iL counts the values written to register 147. After the pass
                                // that writes 36, iL is 37, and from then on each pass calls
                                // btnTestLD_Click instead of writing. That continues for as long
                                // as bTestLD stays set and iL stays above 36.
                                if (iL > 36)
                                {
                                    // Both sender and event arguments are passed as null.
                                    btnTestLD_Click(null, null);
                                }
                                else
                                {
                                    // Register 147 receives the current iL. The post-increment
                                    // means that iL = 5 writes 5 and leaves 6 for the next pass.
                                    // The increment happens before the write attempts, so iL
                                    // advances even when all six attempts go unanswered.
                                    iStartRegister = 147;
                                    iLengthOrValue = iL++;
                                    // Retries the write until an answer arrives, up to six
                                    // attempts as in ChangeMM.
                                    for (int iCount = 0; iCount <= 5; iCount++)
                                    {
                                        // Clearing bAnswer before each attempt keeps a true value
                                        // left over from an earlier command from ending the
                                        // retries early.
                                        bAnswer = false;
                                        Command06_WriteRegister(nudAddress);
                                        // On success bAnswer is reset, so the next command also
                                        // starts from false.
                                        if (bAnswer) { bAnswer = false; break; }

                                    }
                                }
                            }


                            #endregion

                        }


                    }
                    catch (Exception ex)
                    {
                        // The exception text is held only in this local. Labels after the failing
                        // point keep their colours from the previous pass.
                        String erro = ex.ToString();
                    }

                }
                #endregion

            }
            // This block can ask the device to validate the LEDs, then turns iResultTestLD into
            // per-group digit strings and pass flags.
            if (teste_interno == 1)
            {
                string sEntradasSaidas, sChipD2, sChipD1, sChipD0;

                // On data page 60 the request and the wait are skipped, and the summary uses
                // iResultTestLD as it already stands, including hits latched by the display loop.
                if (iDataPage != 60)
                {
                    #region VALIDAÇÃO DE LEDS
                    // iAddress is taken from the address field, while Command06_WriteRegister is
                    // handed the control itself.
                    iAddress = (int)nudAddress.Value;
                    // Register 160 receives the value 60; the per-LED stepping in the display loop
                    // uses register 147 instead.
                    iStartRegister = 160;
                    iLengthOrValue = 60;
                    // Same retry as above: the write is repeated until
                    // Command06_WriteRegister sets bAnswer, up to six attempts.
                    for (int iCount = 0; iCount <= 5; iCount++)
                    {
                        // As in the display loop, bAnswer is cleared before each attempt, so only
                        // this write's outcome can end the retries.
                        bAnswer = false;
                        Command06_WriteRegister(nudAddress);
                        if (bAnswer)
                        {
                            bAnswer = false;
                            break;
                        }
                    }

                    // Waits one second after the write, before any LED value is read.
                    Thread.Sleep(1000);

                    // iRetornoLed starts as 36 zeros. iResultTestLD is replaced by a new all-zero
                    // array, so hits latched earlier are dropped before this validation.
                    int[] iRetornoLed = new int[36];
                    iResultTestLD = new int[36];
                    int sout = 0, t_out = 0, e_out = 0, d2_out = 0, d1_out = 0, d0_out = 0;


                    List<int> result = new List<int>();
                    result.Add(0);

                    // The loop ends only once no entry of iRetornoLed is zero. Each pass
                    // recomputes the group totals from the current puc values.
                    while (true)
                    {
                        // Input total: with all four inputs at their codes, sout is
                        // 100+101+102+103 = 406; with all at 0, it is 0.
                        sout = puc.LED_S4 + puc.LED_S1 + puc.LED_S2 + puc.LED_S3;

                        // Transistor outputs at their codes give 104+105+106+107 = 422.
                        t_out = puc.LED_T1 + puc.LED_T2 + puc.LED_T3 + puc.LED_T4;

                        // Expansion outputs at their codes give 108+109+110+111 = 438.
                        e_out = puc.LED_E1 + puc.LED_E2 + puc.LED_E3 + puc.LED_E4;

                        // Chip totals add eight values each. All D2 LEDs at their codes give 112
                        // through 119, which sums to 924.
                        d2_out = puc.LED_D2_S0 + puc.LED_D2_S1 + puc.LED_D2_S2 + puc.LED_D2_S3
                                 + puc.LED_D2_S4 + puc.LED_D2_S5 + puc.LED_D2_S6 + puc.LED_D2_S7;

                        // All D1 LEDs at their codes give 120 through 127, which sums to 988.
                        d1_out = puc.LED_D1_S0 + puc.LED_D1_S1 + puc.LED_D1_S2 + puc.LED_D1_S3
                                 + puc.LED_D1_S4 + puc.LED_D1_S5 + puc.LED_D1_S6 + puc.LED_D1_S7;

                        // All D0 LEDs at their codes give 128 through 135, which sums to 1052.
                        d0_out = puc.LED_D0_S0 + puc.LED_D0_S1 + puc.LED_D0_S2 + puc.LED_D0_S3
                                 + puc.LED_D0_S4 + puc.LED_D0_S5 + puc.LED_D0_S6 + puc.LED_D0_S7;

                        if (!iRetornoLed.Contains(0))
                        {
                            break;
                        }
                        

                        
                    }

                    #endregion
                }

                #region RESULTADO FINAL DOS LEDS
                // Each of the four flags starts at 1 and drops to 0 if any entry in its group is
                // 0. Flag 0 covers entries 0 to 11 (inputs and outputs), flag 1 covers D2 at 12 to
                // 19, flag 2 covers D1 at 20 to 27, and flag 3 covers D0 at 28 to 35.
                iResultFinalLD = new int[] { 1, 1, 1, 1 };
                // Each string starts empty and gains one digit per entry of its group.
                sEntradasSaidas = "";
                sChipD2 = "";
                sChipD1 = "";
                sChipD0 = "";

                // A space follows every fourth entry by absolute index, so the string ends with a
                // space. For example, if only entry 5 (T2) is 0, the result is "1111 1011 1111 "
                // and flag 0 becomes 0.
                for (int i = 0; i < 12; i++)
                {
                    sEntradasSaidas += iResultTestLD[i].ToString();
                    if ((i + 1) % 4 == 0)
                        sEntradasSaidas += " ";
                    // A single zero is enough to fail the whole group; only the value 0 clears the
                    // flag.
                    if (iResultTestLD[i] == 0)
                        iResultFinalLD[0] = 0;
                }

                // Because 12 is a multiple of 4, spaces fall after indices 15 and 19, giving two
                // groups of four digits, for example "1111 1111 ".
                for (int i = 12; i < 20; i++)
                {
                    sChipD2 += iResultTestLD[i].ToString();
                    if ((i + 1) % 4 == 0)
                        sChipD2 += " ";
                    if (iResultTestLD[i] == 0)
                        iResultFinalLD[1] = 0;
                }

                // D1 uses the same layout. The boundaries line up because 20 and 28 are also
                // multiples of 4.
                for (int i = 20; i < 28; i++)
                {
                    sChipD1 += iResultTestLD[i].ToString();
                    if ((i + 1) % 4 == 0)
                        sChipD1 += " ";
                    if (iResultTestLD[i] == 0)
                        iResultFinalLD[2] = 0;
                }

                // D0 fills sChipD0 and flag 3. With all eight entries at 1, the string is "1111
                // 1111 " and the flag stays 1.
                for (int i = 28; i < 36; i++)
                {
                    sChipD0 += iResultTestLD[i].ToString();
                    if ((i + 1) % 4 == 0)
                        sChipD0 += " ";
                    if (iResultTestLD[i] == 0)
                        iResultFinalLD[3] = 0;
                }
                #endregion
            }
            // Marks routine entry 1 as 3. In the display loop, this value together with a nonzero
            // iModoExecucao stops both label repainting and test marking.
            dicInternal_TestingRoutines[1] = 3;
        }

    }
}
