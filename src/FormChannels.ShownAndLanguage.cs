/*
 * Prepares the channels form when it first appears and supplies helpers for taskbar geometry,
 * radio-button relabelling and numeric-field selection. The Shown handler lays out the panels and
 * calls SelectionDevice to load register numbers. It then writes one register to the device
 * through Command06_WriteRegister, using the shared iAddress, iStartRegister, iLengthOrValue and
 * bAnswer fields, unless the privilege level is 4 or the data page is 50. After that it switches
 * to the simple screen when the privilege level is 4, copies temperature setpoints into labels,
 * and adapts labels, images and enabled controls to the EP3 or EP4 equipment type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        /// <summary>
        /// Runs the start-up sequence inside one try block. If any step throws, the remaining steps
        /// are skipped and only the exception message is shown, so the screen can be left partly
        /// prepared.
        /// </summary>
        private void ForChannels_Shown(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.AppStarting;
                #region [...Data Screen...]
                // The work-area strip starts 170 px from the left and is 45 px tall. The main
                // panel fills everything below the first 118 px, so an 800 px tall form gives
                // pnlMain a height of 682 px.
                pnlWorkArea.Location = new Point(170, 0);
                pnlWorkArea.Size = new Size(this.Size.Width, 45);

                pnlMain.Size = new Size(this.Size.Width, this.Size.Height - 118);
                pnlMain.Location = new Point(0, 118);

                // Appends four false entries rather than resetting the list. Any entries already
                // in lstPass stay, and the new ones follow them.
                for (int f = 0; f < 4; f++) lstPass.Add(false);

                // Register numbers are loaded before the grid selection. Row 0 must already have
                // at least six cells, or the indexer throws and the catch block skips every later
                // step.
                SelectionDevice();
                dgvRegisters.Rows[0].Cells[5].Selected = true;
                pnlSingle.BringToFront();
                #endregion

                string s = iDataPage.ToString();
                #region [...Read registers begin of program (informations)...]
                // The device write runs only when both conditions hold: the privilege level is not
                // 4 (the simple screen) and the data page is not 50.
                if (iPrivilegeFE != 4)
                {
                    if (iDataPage != 50)
                    {
                        // These three fields are the inputs Command06_WriteRegister reads: the
                        // device address, register 160, and 50 as the value. 160 is the same
                        // register SelectionDevice puts into nudRegisterIDEnabled and
                        // nudRegisterIDDisable.
                        iAddress = (int)nudAddress.Value;
                        iStartRegister = 160;
                        iLengthOrValue = 50;
                        // This loop repeats the write until Command06_WriteRegister sets bAnswer,
                        // up to six attempts as in ChangeMM. bAnswer is cleared before each
                        // attempt so that a stale true cannot end the loop.
                        for (int iCount = 0; iCount <= 5; iCount++)
                        {
                            bAnswer = false;
                            Command06_WriteRegister(nudAddress);
                            if (bAnswer)
                            {
                                // Clearing bAnswer again after a success means later code that
                                // checks the flag starts from false rather than from this write's
                                // answer.
                                bAnswer = false;
                                break;
                            }
                        }
                    }
                }
                #endregion

                #region [...Simple Easy Screen...]
                // Privilege level 4 replaces the normal view with the simple panel, sized to the
                // form minus 40 px of height. Each Invoke runs its delegate on the thread that
                // owns the control's handle and waits for it to finish, so these steps happen in
                // the order written.
                if (iPrivilegeFE == 4)
                {
                    pnlSimpleEasy.Size = new Size(this.Size.Width, this.Size.Height - 40);
                    pnlSimpleEasy.Invoke(new Action(() => pnlSimpleEasy.Location = new Point(0, 0)));
                    pnlSimpleEasy.Invoke(new Action(() => pnlSimpleEasy.BringToFront()));
                    pnlSimpleEasy.Invoke(new Action(() => pnlSimpleEasy.Visible = true));
                    // Keeps the exit button 50 px in from the right edge of the form.
                    btnEasyExit.Invoke(new Action(() => btnEasyExit.Location = new Point(this.Size.Width - 50, 0)));
                    // The right-hand panel takes the form width minus 500 px.
                    pnlEasyRightFace.Invoke(new Action(() => pnlEasyRightFace.Size = new Size(this.Size.Width - 500, 0)));
                    // The picture is 40 px narrower than the panel and is placed at x = 20, which
                    // leaves a 20 px margin on each side. For example, a 1280 px form gives a 780
                    // px panel, a 740 px picture, and a right edge at 760.
                    picEquipment.Invoke(new Action(() => picEquipment.Size = new Size(pnlEasyRightFace.Size.Width - 40, 264)));
                    picEquipment.Invoke(new Action(() => picEquipment.Location = new Point(20, 20)));
                    // Testing cannot start until a serial number is entered, so the button is
                    // disabled, the result label is hidden and the text box is cleared.
                    btnEasyStartTests.Invoke(new Action(() => btnEasyStartTests.Enabled = false));
                    lblEasyResult.Invoke(new Action(() => lblEasyResult.Visible = false));
                    rtbEasyText.Invoke(new Action(() => rtbEasyText.Text = ""));
                    // Focusing the serial field raises its Enter event, which selects its text so
                    // a typed number replaces the old one.
                    nudEasyTestSNB.Invoke(new Action(() => nudEasyTestSNB.Focus()));
                    pnlSimpleEasy.Invoke(new Action(() => pnlSimpleEasy.Refresh()));
                }
                #endregion
                // Setting NumericUpDown.Value outside its Minimum..Maximum range throws
                // ArgumentOutOfRangeException. A stored serial number outside that range therefore
                // ends the handler through the catch block.
                if (iSerialNumber == 0) { nudTestSNB.Value = 0; } else { nudTestSNB.Value = iSerialNumber; }
                // The "Real" labels show the S1 setpoints with a °C suffix. The SC labels use only
                // the 000 and 200 points, while the SG labels use all four: 000, 070, 170 and 200.
                lblSCReal000.Invoke(new Action(() => lblSCReal000.Text = nudTemperatureS1_T000.Value.ToString() + "°C"));
                lblSCReal200.Invoke(new Action(() => lblSCReal200.Text = nudTemperatureS1_T200.Value.ToString() + "°C"));
                lblSGReal000.Invoke(new Action(() => lblSGReal000.Text = nudTemperatureS1_T000.Value.ToString() + "°C"));
                lblSGReal070.Invoke(new Action(() => lblSGReal070.Text = nudTemperatureS1_T070.Value.ToString() + "°C"));
                lblSGReal170.Invoke(new Action(() => lblSGReal170.Text = nudTemperatureS1_T170.Value.ToString() + "°C"));
                lblSGReal200.Invoke(new Action(() => lblSGReal200.Text = nudTemperatureS1_T200.Value.ToString() + "°C"));

                // The "Adjust" labels map nudTemperature1..4 to the 000, 070, 170 and 200 points
                // in order. The SC labels again take only the first and last of these.
                lblSCAdjust000.Invoke(new Action(() => lblSCAdjust000.Text = nudTemperature1.Value.ToString() + "°C"));
                lblSCAdjust200.Invoke(new Action(() => lblSCAdjust200.Text = nudTemperature4.Value.ToString() + "°C"));
                lblSGAdjust000.Invoke(new Action(() => lblSGAdjust000.Text = nudTemperature1.Value.ToString() + "°C"));
                lblSGAdjust070.Invoke(new Action(() => lblSGAdjust070.Text = nudTemperature2.Value.ToString() + "°C"));
                lblSGAdjust170.Invoke(new Action(() => lblSGAdjust170.Text = nudTemperature3.Value.ToString() + "°C"));
                lblSGAdjust200.Invoke(new Action(() => lblSGAdjust200.Text = nudTemperature4.Value.ToString() + "°C"));

                // Refresh forces each label to repaint immediately instead of waiting for the next
                // paint cycle.
                lblSCReal000.Invoke(new Action(() => lblSCReal000.Refresh()));
                lblSCReal200.Invoke(new Action(() => lblSCReal200.Refresh()));
                lblSGReal000.Invoke(new Action(() => lblSGReal000.Refresh()));
                lblSGReal070.Invoke(new Action(() => lblSGReal070.Refresh()));
                lblSGReal170.Invoke(new Action(() => lblSGReal170.Refresh()));
                lblSGReal200.Invoke(new Action(() => lblSGReal200.Refresh()));
                lblSCAdjust000.Invoke(new Action(() => lblSCAdjust000.Refresh()));
                lblSCAdjust200.Invoke(new Action(() => lblSCAdjust200.Refresh()));
                lblSGAdjust000.Invoke(new Action(() => lblSGAdjust000.Refresh()));
                lblSGAdjust070.Invoke(new Action(() => lblSGAdjust070.Refresh()));
                lblSGAdjust170.Invoke(new Action(() => lblSGAdjust170.Refresh()));
                lblSGAdjust200.Invoke(new Action(() => lblSGAdjust200.Refresh()));

                // EP4 only changes the product code to "41". Every other EP4 difference is the
                // form's default layout, which the EP3 branch below overrides.
                if (iIDTpEquipment == iEQUIPMENT_EP4)
                {
                    txtProductCode.Invoke(new Action(() => txtProductCode.Text = "41"));
                    txtProductCode.Invoke(new Action(() => txtProductCode.Refresh()));
                }

                // For EP3 the ambient-temperature and alarm indicators are hidden, and the
                // remaining status titles are relabelled to show ALARME, ALARM, DESL. and TRIP.
                // Controls are renamed in place rather than moved.
                if (iIDTpEquipment == iEQUIPMENT_EP3)
                {
                    lblTitle_TAMB.Invoke(new Action(() => lblTitle_TAMB.Visible = false));
                    lblLED00.Invoke(new Action(() => lblLED00.Visible = false));
                    lblTitle_ALARME.Invoke(new Action(() => lblTitle_ALARME.Visible = false));
                    lblLED08.Invoke(new Action(() => lblLED08.Visible = false));
                    lblTitle_ALARM.Invoke(new Action(() => lblTitle_ALARM.Visible = false));

                    lblTitle_DESL.Invoke(new Action(() => lblTitle_DESL.Text = "ALARME"));
                    lblTitle_TRIP.Invoke(new Action(() => lblTitle_TRIP.Text = "ALARM"));
                    lblTitle_RESFR.Invoke(new Action(() => lblTitle_RESFR.Text = "DESL."));
                    lblTitle_FAN.Invoke(new Action(() => lblTitle_FAN.Text = "TRIP"));

                    // The large, small and simple-screen pictures all switch to the EP3 resources,
                    // and the product code becomes "11".
                    picEP3_EP4.Invoke(new Action(() => picEP3_EP4.Image = Properties.Resources.EP3));
                    picEP3_EP4.Invoke(new Action(() => picEP3_EP4.Refresh()));
                    picSmall_EP3_EP4.Invoke(new Action(() => picSmall_EP3_EP4.Image = Properties.Resources.EP3_Logo));
                    picSmall_EP3_EP4.Invoke(new Action(() => picSmall_EP3_EP4.Refresh()));
                    picEquipment.Invoke(new Action(() => picEquipment.Image = Properties.Resources.EP3));
                    picEquipment.Invoke(new Action(() => picEquipment.Refresh()));
                    txtProductCode.Invoke(new Action(() => txtProductCode.Text = "11"));
                    txtProductCode.Invoke(new Action(() => txtProductCode.Refresh()));

                    // The LED and display captions describe the EP3 numbering ranges shown in the
                    // strings.
                    lblLEDs.Invoke(new Action(() => lblLEDs.Text = "Sequência de LEDs (10 LEDs / 00 à 09)"));
                    lblDisplay0.Invoke(new Action(() => lblDisplay0.Text = "Display - D0 (1 display tem 8 segmentos / 10 à 17)"));
                    lblDisplay1.Invoke(new Action(() => lblDisplay1.Text = "Display - D1 (1 display tem 8 segmentos / 18 à 25)"));
                    lblDisplay2.Invoke(new Action(() => lblDisplay2.Text = "Display - D2 (1 display tem 8 segmentos / 26 à 33)"));
                    
                    // Relay 4, the CO process panel and every sensor-4 label in the SC and SG
                    // groups are disabled or hidden, since EP3 is handled without them.
                    lblRelay4.Invoke(new Action(() => lblRelay4.Enabled = false));
                    lblTestRLY4_NA.Invoke(new Action(() => lblTestRLY4_NA.Enabled = false));
                    lblTestRLY4_NF.Invoke(new Action(() => lblTestRLY4_NF.Enabled = false));
                    lblTestRLY4.Invoke(new Action(() => lblTestRLY4.Enabled = false));
                    
                    pnlProcessCO.Invoke(new Action(() => pnlProcessCO.Enabled = false));
                    lblTestCO.Invoke(new Action(() => lblTestCO.Visible = false));

                    lblSC4.Invoke(new Action(() => lblSC4.Enabled = false));
                    lblTest000S4.Invoke(new Action(() => lblTest000S4.Enabled = false));
                    lblTest200S4.Invoke(new Action(() => lblTest200S4.Enabled = false));
                    lblTest000S4A.Invoke(new Action(() => lblTest000S4A.Enabled = false));
                    lblTest200S4A.Invoke(new Action(() => lblTest200S4A.Enabled = false));
                    lblTestS4.Invoke(new Action(() => lblTestS4.Enabled = false));
                    lblSG4.Invoke(new Action(() => lblSG4.Enabled = false));
                    lblGauging000S4.Invoke(new Action(() => lblGauging000S4.Enabled = false));
                    lblGauging070S4.Invoke(new Action(() => lblGauging070S4.Enabled = false));
                    lblGauging170S4.Invoke(new Action(() => lblGauging170S4.Enabled = false));
                    lblGauging200S4.Invoke(new Action(() => lblGauging200S4.Enabled = false));
                    lblGauging000S4A.Invoke(new Action(() => lblGauging000S4A.Enabled = false));
                    lblGauging070S4A.Invoke(new Action(() => lblGauging070S4A.Enabled = false));
                    lblGauging170S4A.Invoke(new Action(() => lblGauging170S4A.Enabled = false));
                    lblGauging200S4A.Invoke(new Action(() => lblGauging200S4A.Enabled = false));
                    lblGaugingS4.Invoke(new Action(() => lblGaugingS4.Enabled = false));
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the form stays open in whatever state it had
                // reached.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Selects from the start of the field up to 10 characters, so a value of up to ten
        /// characters is fully selected. The sender must be a NumericUpDown; any other sender gives
        /// null and the Select call throws.
        /// </summary>
        private void makeSelectionAllNud(object sender)
        {
            NumericUpDown nud = sender as NumericUpDown;
            nud.Select(0, 10);
        }

        /// <summary>
        /// Mouse clicks and focus entry both select the whole value, so the field behaves the same
        /// whether it is reached by mouse or by keyboard.
        /// </summary>
        private void nudEasyTestSNB_MouseClick(object sender, MouseEventArgs e)
        {
            makeSelectionAllNud(sender);
        }

        private void nudEasyTestSNB_Enter(object sender, EventArgs e)
        {
            makeSelectionAllNud(sender);
        }

        /// <summary>
        /// Returns one rectangle per screen whose working area is smaller than its bounds, and
        /// nothing for screens with no reserved strip. Sides are checked in the order left, right,
        /// top, bottom, and only the first positive side is reported. For example, bounds
        /// 0,0,1920x1080 with working area 0,0,1920x1040 give left 0, top 0, right 0 and bottom 40,
        /// which yields the rectangle (0, 1040, 1920, 40).
        /// </summary>
        public static List<Rectangle> FindDockedTaskBars()
        {
            List<Rectangle> dockedRects = new List<Rectangle>();
            foreach (Screen screen in Screen.AllScreens)
            {
                if (!screen.Bounds.Equals(screen.WorkingArea))
                {
                    Rectangle rect = new Rectangle();

                    // Absolute values let screens at negative coordinates work. For example,
                    // bounds left -1920 with working-area left -1860 gives |1920 - 1860| = 60 px
                    // docked on the left.
                    int leftDockedWidth = Math.Abs((Math.Abs(screen.Bounds.Left) - Math.Abs(screen.WorkingArea.Left)));
                    int topDockedHeight = Math.Abs((Math.Abs(screen.Bounds.Top) - Math.Abs(screen.WorkingArea.Top)));
                    // The right and bottom strips are whatever is left after subtracting the left
                    // or top strip and the working-area size from the full bounds.
                    int rightDockedWidth = ((screen.Bounds.Width - leftDockedWidth) - screen.WorkingArea.Width);
                    int bottomDockedHeight = ((screen.Bounds.Height - topDockedHeight) - screen.WorkingArea.Height);
                    if ((leftDockedWidth > 0))
                    {
                        rect.X = screen.Bounds.Left;
                        rect.Y = screen.Bounds.Top;
                        rect.Width = leftDockedWidth;
                        rect.Height = screen.Bounds.Height;
                    }
                    else if ((rightDockedWidth > 0))
                    {
                        rect.X = screen.WorkingArea.Right;
                        rect.Y = screen.Bounds.Top;
                        rect.Width = rightDockedWidth;
                        rect.Height = screen.Bounds.Height;
                    }
                    else if ((topDockedHeight > 0))
                    {
                        rect.X = screen.WorkingArea.Left;
                        rect.Y = screen.Bounds.Top;
                        rect.Width = screen.WorkingArea.Width;
                        rect.Height = topDockedHeight;
                    }
                    else if ((bottomDockedHeight > 0))
                    {
                        rect.X = screen.WorkingArea.Left;
                        rect.Y = screen.WorkingArea.Bottom;
                        rect.Width = screen.WorkingArea.Width;
                        rect.Height = bottomDockedHeight;
                    }
                    else
                    {
                        // Bounds and working area differ, but no side came out positive. An empty
                        // rectangle is still added, so the list keeps one entry per such screen.
                        rect = Rectangle.Empty;
                    }
                    dockedRects.Add(rect);
                }
            }

            return dockedRects;
        }

        /// <summary>
        /// Works in two passes over radio buttons found exactly four or five container levels below
        /// the form; buttons at any other depth are left untouched. The first pass runs only for
        /// the es-ES UI culture and adjusts font size and position while the texts are still the
        /// Portuguese originals. It must run before the second pass, which replaces those texts
        /// with translations.
        /// </summary>
        private void MakeTheLanguage()
        {
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "es-ES")
            {
                foreach (Control ctrl in this.Controls)
                {
                    foreach (Control ctrl01 in ctrl.Controls)
                    {
                        foreach (Control ctrl02 in ctrl01.Controls)
                        {
                            foreach (Control ctrl03 in ctrl02.Controls)
                            {
                                if (ctrl03 is RadioButton)
                                {
                                    // "Ligado" and "Desligado" buttons get a 9 pt regular font and
                                    // fixed positions 5 and 98 px from the left, placed side by
                                    // side. "Habilitado" and "Desabilitado" change only their
                                    // font, and only at the first of the two depths.
                                    if (ctrl03.Text == "Ligado"  || ctrl03.Text == "Desligado")
                                    {
                                        ctrl03.Font = new Font(ctrl03.Font.FontFamily, 9, FontStyle.Regular);
                                        if(ctrl03.Text == "Ligado") ctrl03.Location = new Point(5, 5);
                                        if (ctrl03.Text == "Desligado") ctrl03.Location = new Point(98, 5);
                                    }
                                    if (ctrl03.Text == "Habilitado" || ctrl03.Text == "Desabilitado")
                                    {
                                        ctrl03.Font = new Font(ctrl03.Font.FontFamily, 9, FontStyle.Regular);
                                    }
                                }
                                foreach (Control ctrl04 in ctrl03.Controls)
                                {
                                    if (ctrl04 is RadioButton)
                                    {
                                        if (ctrl04.Text == "Ligado" || ctrl04.Text == "Desligado")
                                        {
                                            ctrl04.Font = new Font(ctrl04.Font.FontFamily, 9, FontStyle.Regular);
                                            if (ctrl04.Text == "Ligado") ctrl04.Location = new Point(5, 5);
                                            if (ctrl04.Text == "Desligado") ctrl04.Location = new Point(98, 5);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // This pass runs for every culture. Any Portuguese, Spanish or English wording of a
            // known option is mapped to one translation key and replaced by the text MTR returns
            // for that key.
            foreach (Control ctrl in this.Controls)
            {
                foreach (Control ctrl01 in ctrl.Controls)
                {
                    foreach (Control ctrl02 in ctrl01.Controls)
                    {
                        foreach (Control ctrl03 in ctrl02.Controls)
                        {
                            if (ctrl03 is RadioButton)
                            {
                                // These checks are separate if statements rather than else-if, so
                                // each later line tests the text as already rewritten. "Disabled"
                                // appears in both the Desabilitado and Desativado lines; a button
                                // labelled "Disabled" matches the Desabilitado line first, and the
                                // Desativado line applies only if that translation also matches.
                                if (ctrl03.Text == "Ligado" || ctrl03.Text == "Conectado" || ctrl03.Text == "On") ctrl03.Text = MTR("Ligado");
                                if (ctrl03.Text == "Desligado" || ctrl03.Text == "Apagado" || ctrl03.Text == "Off") ctrl03.Text = MTR("Desligado");
                                if (ctrl03.Text == "Habilitado" || ctrl03.Text == "Habilitado" || ctrl03.Text == "Able") ctrl03.Text = MTR("Habilitado");
                                if (ctrl03.Text == "Desabilitado" || ctrl03.Text == "Deshabilitado" || ctrl03.Text == "Disabled") ctrl03.Text = MTR("Desabilitado");
                                if (ctrl03.Text == "Manual" || ctrl03.Text == "Manual" || ctrl03.Text == "Manual") ctrl03.Text = MTR("Manual");
                                // The key passed to MTR is "Automatico", without the accent that
                                // appears in the texts being matched.
                                if (ctrl03.Text == "Automático" || ctrl03.Text == "Automático" || ctrl03.Text == "Automatic") ctrl03.Text = MTR("Automatico");
                                if (ctrl03.Text == "Inversa" || ctrl03.Text == "Invierta" || ctrl03.Text == "Inverse") ctrl03.Text = MTR("Inversa");
                                if (ctrl03.Text == "Normal" || ctrl03.Text == "Normal" || ctrl03.Text == "Normal") ctrl03.Text = MTR("Normal");
                                if (ctrl03.Text == "Ativado" || ctrl03.Text == "Activado" || ctrl03.Text == "Activated") ctrl03.Text = MTR("Ativado");
                                if (ctrl03.Text == "Desativado" || ctrl03.Text == "Desactivada" || ctrl03.Text == "Disabled") ctrl03.Text = MTR("Desativado");
                            }
                            // The same mapping is applied one level deeper, to radio buttons held
                            // inside the fourth-level containers.
                            foreach (Control ctrl04 in ctrl03.Controls)
                            {
                                if (ctrl04 is RadioButton)
                                {
                                    if (ctrl04.Text == "Ligado" || ctrl04.Text == "Conectado" || ctrl04.Text == "On") ctrl04.Text = MTR("Ligado");
                                    if (ctrl04.Text == "Desligado" || ctrl04.Text == "Apagado" || ctrl04.Text == "Off") ctrl04.Text = MTR("Desligado");
                                    if (ctrl04.Text == "Habilitado" || ctrl04.Text == "Habilitado" || ctrl04.Text == "Able") ctrl04.Text = MTR("Habilitado");
                                    if (ctrl04.Text == "Desabilitado" || ctrl04.Text == "Deshabilitado" || ctrl04.Text == "Disabled") ctrl04.Text = MTR("Desabilitado");
                                    if (ctrl04.Text == "Manual" || ctrl04.Text == "Manual" || ctrl04.Text == "Manual") ctrl04.Text = MTR("Manual");
                                    if (ctrl04.Text == "Automático" || ctrl04.Text == "Automático" || ctrl04.Text == "Automatic") ctrl04.Text = MTR("Automatico");
                                    if (ctrl04.Text == "Inversa" || ctrl04.Text == "Invierta" || ctrl04.Text == "Inverse") ctrl04.Text = MTR("Inversa");
                                    if (ctrl04.Text == "Normal" || ctrl04.Text == "Normal" || ctrl04.Text == "Normal") ctrl04.Text = MTR("Normal");
                                    if (ctrl04.Text == "Ativado" || ctrl04.Text == "Activado" || ctrl04.Text == "Activated") ctrl04.Text = MTR("Ativado");
                                    if (ctrl04.Text == "Desativado" || ctrl04.Text == "Desactivada" || ctrl04.Text == "Disabled") ctrl04.Text = MTR("Desativado");
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Every translation in this file goes through cm.mTranslate via this wrapper.
        /// </summary>
        string MTR(string sStr) { return cm.mTranslate(sStr); }
        /// <summary>
        /// Only the middle piece is translated and the surrounding pieces are kept verbatim. For
        /// example, mTS(lbl, "[", "Ligado", "]") sets the text to "[" + translation + "]".
        /// </summary>
        void mTS(Control ctrl, string sAdd01, string sAdd02, string sAdd03) { ctrl.Text = sAdd01 + cm.mTranslate(sAdd02) + sAdd03; }
        /// <summary>
        /// This overload also translates the fourth piece, so the two translated parts alternate
        /// with the literal parts: literal, translated, literal, translated.
        /// </summary>
        void mTS(Control ctrl, string sAdd01, string sAdd02, string sAdd03, string sAdd04) { ctrl.Text = sAdd01 + cm.mTranslate(sAdd02) + sAdd03 + cm.mTranslate(sAdd04); }

        /// <summary>
        /// iDevice is set to 120 just before the switch, so the case 120 settings always apply and
        /// case 0 is never taken from here. The enable and disable register ids are both 160, day,
        /// month and year are 136 to 138, NSLSB and NSMSB are 139 and 140, and the relay and CO
        /// registers are 13 and 5. A NumericUpDown whose range excludes one of these values throws
        /// on assignment.
        /// </summary>
        private void SelectionDevice()
        {
            iDevice = 120;
            switch (iDevice)
            {
                case 0:
                    break;
                case 120:
                    nudAddressStart.Value = 1;
                    nudAddressEnabled.Value = 1;
                    nudRegisterIDEnabled.Value = 160;
                    nudRegisterIDDay.Value = 136;
                    nudRegisterIDMonth.Value = 137;
                    nudRegisterIDYear.Value = 138;
                    nudRegisterIDNSLSB.Value = 139;
                    nudRegisterIDNSMSB.Value = 140;
                    nudRegisterIDDisable.Value = 160;
                    iRegisterRelay = 13;
                    iRegisterCO = 5;
                    break;
            }
        }
    }
}
