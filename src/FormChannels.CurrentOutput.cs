/*
 * Runs a panel that tests five current-output points of a device, named 00, 04, 10, 20 and AD,
 * through register reads and writes on a serial port. Opening the panel reads five calibration
 * registers, fills the calibration fields, picks a starting group and starts a reading thread.
 * Closing it copies each group's pass flag and value from dtReport into the first row of
 * dtChecklistOfAll and stops the thread. The thread writes the selected group's value whenever the
 * group changes, reads back the measured output and judges it against the bounds built by
 * MiniTableTheVariation. In automatic mode it also rates each group after five readings, steps to
 * the previous group and counts turns in dicTurns until every group has had its share, then
 * switches back to manual and shows the verdict and time. The UI handlers and the thread share
 * iControlsGroup, bScanning, dtReport and the address, register and value fields, and the thread
 * changes controls through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Deployment.Application;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        #region CURRENT OUTPUT

        /// <summary>
        /// Opens the current-output panel after checking the device's calibration registers. The
        /// bounds table is rebuilt first, so the reading thread started below compares readings
        /// against the current gig and variation values.
        /// </summary>
        private void btnCurrentOutput_Click(object sender, EventArgs e)
        {
            // seções de navegação
            iSectionForTimeout = 5;

            // Only page 50 opens the panel. Any other page clears iSectionForTimeout and returns
            // without showing it.
            if (iDataPage == 50)
            {
                MiniTableTheVariation();

                // inicializa variaveis
                ushort[] uiUpdate = new ushort[125];

                // verifica se foi feita a calibração, up to six reads as in ChangeMM; with the last
                // one still out of range the panel is not opened
                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    uiUpdate = new ushort[125];

                    // lê receptor da calibração
                    iAddress = (int)nudAddress00mA.Value;
                    // Five consecutive registers are read from the calibration start register, one
                    // per group in the order 00, 04, 10, 20, AD, matching indexes 0 to 4 checked
                    // below.
                    iStartRegister = (int)nudRegister00mA2.Value;
                    iLengthOrValue = 5;
                    uiUpdate = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);

                    // Each value must lie within the Minimum and Maximum of its own calibration
                    // field, so assigning it to Value below stays inside that field's range. One
                    // value outside its range fails this attempt, and another read follows.
                    if ((decimal)uiUpdate[0] >= nudCalibration00mA.Minimum && (decimal)uiUpdate[0] <= nudCalibration00mA.Maximum &&
                        (decimal)uiUpdate[1] >= nudCalibration04mA.Minimum && (decimal)uiUpdate[1] <= nudCalibration04mA.Maximum &&
                        (decimal)uiUpdate[2] >= nudCalibration10mA.Minimum && (decimal)uiUpdate[2] <= nudCalibration10mA.Maximum &&
                        (decimal)uiUpdate[3] >= nudCalibration20mA.Minimum && (decimal)uiUpdate[3] <= nudCalibration20mA.Maximum &&
                        (decimal)uiUpdate[4] >= nudCalibrationADmA.Minimum && (decimal)uiUpdate[4] <= nudCalibrationADmA.Maximum)
                    {
                        bAnswer = false;
                        break;
                    }
                    // On the sixth failed read the handler restores the timeout section and the
                    // cursor before returning, so the panel stays hidden and no reading thread is
                    // started.
                    if (iCount == 5) { iSectionForTimeout = 0; Cursor.Current = Cursors.Default; return; }
                }

                // atribui valore no numeric
                nudCalibration00mA.Invoke(new Action(() => nudCalibration00mA.Value = Convert.ToUInt16(uiUpdate[0])));
                nudCalibration04mA.Invoke(new Action(() => nudCalibration04mA.Value = Convert.ToUInt16(uiUpdate[1])));
                nudCalibration10mA.Invoke(new Action(() => nudCalibration10mA.Value = Convert.ToUInt16(uiUpdate[2])));
                nudCalibration20mA.Invoke(new Action(() => nudCalibration20mA.Value = Convert.ToUInt16(uiUpdate[3])));
                nudCalibrationADmA.Invoke(new Action(() => nudCalibrationADmA.Value = Convert.ToUInt16(uiUpdate[4])));
                // The gig labels show the configured target value next to each calibration field.
                lblGig00mA.Invoke(new Action(() => lblGig00mA.Text = nudGigValue00mA.Value.ToString()));
                lblGig04mA.Invoke(new Action(() => lblGig04mA.Text = nudGigValue04mA.Value.ToString()));
                lblGig10mA.Invoke(new Action(() => lblGig10mA.Text = nudGigValue10mA.Value.ToString()));
                lblGig20mA.Invoke(new Action(() => lblGig20mA.Text = nudGigValue20mA.Value.ToString()));
                lblGigADmA.Invoke(new Action(() => lblGigADmA.Text = nudGigValueADmA.Value.ToString()));

                // atribui valor quando for a primeira vez
                isFirstTimeSC = false;

                // atribui um grupo
                if (rdbManualCO.Checked)
                {
                    // Manual mode enables all five group panels so any group can be picked, and
                    // the test starts at group 1 (00).
                    pnlControlsGroup1.Enabled = true;
                    pnlControlsGroup2.Enabled = true;
                    pnlControlsGroup3.Enabled = true;
                    pnlControlsGroup4.Enabled = true;
                    pnlControlsGroup5.Enabled = true;

                    iControlsGroup = 1;

                    // muda a cor do painel
                    ChangeColorControlsGroup(iControlsGroup);
                }

                // atribui um grupo para automatico
                if (rdbAutomaticCO.Checked)
                {
                    // Automatic mode starts at group 4 (20). The reading thread then steps
                    // backwards through 3, 2, 1 and 5.
                    iControlsGroup = 4;

                    // muda a cor do painel
                    ChangeColorControlsGroup(iControlsGroup);
                }

                // serviço de leitura das saídas
                Thread_StartValuesReadings_CFAD_CO();
            }
            else
            {
                // seções de navegação
                iSectionForTimeout = 0;

                // muda o cursor
                Cursor.Current = Cursors.Default;
                return;
            }

            // troca e mostra o painel
            pnlCO.Location = new Point(204, 149);
            // The panel is placed and sized here; btnCloseCO_Click shrinks it back to a small
            // hidden strip.
            pnlCO.Size = new Size(1440, 700);
            pnlCO.Visible = true;

            // enviar tela ao fundo
            if (!bStartTests)
            {
                // While bStartTests is set, the panel is made visible but not brought to the
                // front, and the cursor is not reset here.
                pnlCO.BringToFront();
                Cursor.Current = Cursors.Default;
            }

            // em casos de uso pelo sistema
            if (iModoExecucao == 1 || iModoExecucao == 2 || iModoExecucao == 3)
            {
                // valida se estamos em modo de calibração 
                if (dicInternal_TestingRoutines[5] == 1)
                {
                    // In execution modes 1 to 3, routine entry 5 moves from 1 to 2 when the panel
                    // opens. The reading thread moves it from 2 to 3 when an automatic run
                    // finishes.
                    dicInternal_TestingRoutines[5] = 2;
                }
            }
        }

        /// <summary>
        /// Copies each group's pass flag into a pr_current column and its measured value into a
        /// pr_output column of the first checklist row. dtReport rows 0 to 4 are taken in the order
        /// 00, 04, 10, 20, AD. It then stops the reading thread and hides the panel. An exception
        /// at any step is swallowed and skips every step after it.
        /// </summary>
        private void btnCloseCO_Click(object sender, EventArgs e)
        {
            try
            {
                dtChecklistOfAll.Rows[0]["pr_current_00ma"] = dtReport.Rows[0]["pass"];
                dtChecklistOfAll.Rows[0]["pr_output_00ma"] = dtReport.Rows[0]["value"];

                dtChecklistOfAll.Rows[0]["pr_current_04ma"] = dtReport.Rows[1]["pass"];
                dtChecklistOfAll.Rows[0]["pr_output_04ma"] = dtReport.Rows[1]["value"];

                dtChecklistOfAll.Rows[0]["pr_current_10ma"] = dtReport.Rows[2]["pass"];
                dtChecklistOfAll.Rows[0]["pr_output_10ma"] = dtReport.Rows[2]["value"];

                dtChecklistOfAll.Rows[0]["pr_current_20ma"] = dtReport.Rows[3]["pass"];
                dtChecklistOfAll.Rows[0]["pr_output_20ma"] = dtReport.Rows[3]["value"];

                dtChecklistOfAll.Rows[0]["pr_current_adma"] = dtReport.Rows[4]["pass"];
                dtChecklistOfAll.Rows[0]["pr_output_adma"] = dtReport.Rows[4]["value"];

                // Thread_StartValuesReadings_CFAD_CO starts a new thread only while bScanning is
                // false, so the flag is cleared here after stopping.
                Thread_StopValuesReadings_CFAD_CO();
                bScanning = false;

                // troca e mostra o painel
                pnlCO.Location = new Point(1, 450);
                // The hidden panel is shrunk to a strip and sent behind the other controls until
                // btnCurrentOutput_Click restores its place and size.
                pnlCO.Size = new Size(1062, 46);
                pnlCO.Visible = false;
                pnlCO.SendToBack();

                // verifica se a porta esta aberta
                if (!mySerialPort.IsOpen) UpdateSerialPort();

                // seções de navegação
                iSectionForTimeout = 0;
            }
            catch { }
        }

        /// <summary>
        /// Starts RefreshTheCurrentOutput on a new named thread unless one is already alive. If
        /// bScanning is already true and no thread is alive, nothing is started.
        /// </summary>
        private void Thread_StartValuesReadings_CFAD_CO()
        {
            if ((viaCFAD_CO != null) && (viaCFAD_CO.IsAlive)) return;

            if (!bScanning)
            {
                viaCFAD_CO = new Thread(RefreshTheCurrentOutput)
                {
                    Name = "ThreadCFAD_CO"
                };
                // Set before the start: the thread loops while it is true.
                bScanning = true;
                viaCFAD_CO.Start();
            }
        }

        /// <summary>
        /// Aborts the reading thread if it is alive, waits one second and joins it, ignoring any
        /// exception from these calls. With no thread object the method returns at once. Otherwise
        /// bScanning ends cleared.
        /// </summary>
        private void Thread_StopValuesReadings_CFAD_CO()
        {
            if (viaCFAD_CO == null) return;
            if (viaCFAD_CO.IsAlive)
            {
                try
                {
                    viaCFAD_CO.Abort();
                    Thread.Sleep(1000);
                    viaCFAD_CO.Join();
                }
                catch { }
            }

            bScanning = false;
        }

        /// <summary>
        /// Builds arVariation with one row per group in the order 00, 04, 10, 20, AD. Each row
        /// holds a lower and an upper bound that the reading thread compares with the raw reading
        /// divided by 1000. For the middle rows the bounds are the gig value divided by 1000, minus
        /// and plus the variation. A gig of 4000 with variation 0.1 gives 3.9 to 4.1, so a reading
        /// of 4050, which becomes 4.05, passes. For the 00 and AD rows the lower bound is the gig
        /// value itself, undivided.
        /// </summary>
        private void MiniTableTheVariation()
        {
            arVariation = new decimal[,] {
            { nudGigValue00mA.Value, nudGigValue00mA.Value / 1000 + nudValueVar00mA.Value },
            { nudGigValue04mA.Value / 1000 - nudValueVar04mA.Value, nudGigValue04mA.Value / 1000 + nudValueVar04mA.Value },
            { nudGigValue10mA.Value / 1000 - nudValueVar10mA.Value, nudGigValue10mA.Value / 1000 + nudValueVar10mA.Value },
            { nudGigValue20mA.Value / 1000 - nudValueVar20mA.Value, nudGigValue20mA.Value / 1000 + nudValueVar20mA.Value },
            { nudGigValueADmA.Value, nudGigValueADmA.Value / 1000 + nudValueVarADmA.Value } };
        }

        /// <summary>
        /// Runs on the reading thread until bScanning is cleared, an exception occurs or the device
        /// stops answering. Each pass writes the selected group's value when the group has changed,
        /// polls the measured output until it is non-zero and judges it against arVariation.
        /// Automatic mode adds the five-reading rating and the group stepping. However the loop
        /// ends, the method clears bScanning and calls the stop routine.
        /// </summary>
        private void RefreshTheCurrentOutput()
        {
            try
            {
                // inicializa variaveis
                ushort[] uiUpdate = new ushort[125];
                // Maps group numbers 1 to 5 to the register names used in control names, dtReport
                // rows and dicTurns keys.
                Dictionary<int, string> dic = new Dictionary<int, string>();

                #region DICIONARIO

                dic.Add(1, "00");
                dic.Add(2, "04");
                dic.Add(3, "10");
                dic.Add(4, "20");
                dic.Add(5, "AD");

                // quantas vezes cada comando deu certo
                if (dicTurns.Count == 0)
                {
                    // dicTurns is a field and is filled only when empty. Turn counts therefore
                    // carry over between thread runs until an automatic run completes and zeroes
                    // them.
                    dicTurns.Add("00", 0);
                    dicTurns.Add("04", 0);
                    dicTurns.Add("10", 0);
                    dicTurns.Add("20", 0);
                    dicTurns.Add("AD", 0);
                }

                #endregion DICIONARIO

                #region ARRAY

                int[,] arRegister = new int[,] {

                // inicio e fim da escala da variação
                { Convert.ToInt16(0), Convert.ToInt16(100) },

                { Convert.ToInt16(3900), Convert.ToInt16(4100) },

                { Convert.ToInt16(9800), Convert.ToInt16(10200) },

                { Convert.ToInt16(19600), Convert.ToInt16(20400) } };

                #endregion ARRAY

                // controlador
                int controlA = 0;               // usado para sincronismo por eventos
                DataRow foundrow;
                bool bSetAutomatic = false;     // verifica se tem ponto fora das variações;
                // liPass holds the recent results of the current group in automatic mode: 1 for in
                // range, 2 for out of range.
                List<short> liPass = new List<short>();     // vai guardar um grupo de comandos;
                int iValueToSend = 0;           // valor usado no automatico
                // iTestEa is 1 when the latest reading is in range and 2 otherwise, and it chooses
                // the status label colour.
                int iTestEa = 0;                // teste de continuidade

                #region VARIAVEIS_LOCAIS

                // variaveis deste método
                int iCi = 0;

                // zerando os valores das aprovações
                foreach (int chave in dic.Keys)
                {
                    // Every group's pass flag in dtReport is reset to 0 when the thread starts, so
                    // a row still at 0 has not been rated in this run.
                    foundrow = dtReport.Select("register_name = '" + dic[chave] + "'").FirstOrDefault();
                    if (foundrow != null)
                    {
                        foundrow["pass"] = 0;
                    }
                }

                // atribui os valores a controles não fixos
                NumericUpDown nudRegister = Controls.Find("nudRegister" + dic[iControlsGroup] + "mA1", true).FirstOrDefault() as NumericUpDown;
                // Controls are found by names built from the group's register name, searching
                // nested controls. Group 2, for example, yields nudRegister04mA1, nudValue04mA and
                // lblStatus04mA.
                NumericUpDown nudValue = Controls.Find("nudValue" + dic[iControlsGroup] + "mA", true).FirstOrDefault() as NumericUpDown;
                Label lblAnswer = Controls.Find("lblStatus" + dic[iControlsGroup] + "mA", true).FirstOrDefault() as Label;

                #endregion VARIAVEIS_LOCAIS

                // controlA starts at 0, which no group number equals, so the first pass always
                // sends the selected group's value.
                while (bScanning)
                {
                    // status
                    lblProcessCO.Invoke(new Action(() => lblProcessCO.Text = sRun[iCi++].ToString()));
                    lblProcessCO.Invoke(new Action(() => lblProcessCO.Refresh()));
                    // Invoke runs the lambda before returning, so iCi is already incremented here.
                    // The spinner text cycles through sRun[0], sRun[1] and sRun[2].
                    if (!(iCi < 3)) iCi = 0;

                    // se o grupo mudou atribui nova variavel
                    if (rdbAutomaticCO.Checked)
                    {
                        // In automatic mode the highlight follows the group chosen by the stepping
                        // below. ChangeColorControlsGroup returns at once when the group has not
                        // changed.
                        ChangeColorControlsGroup(iControlsGroup);
                    }

                    // se o grupo mudou envia o novo valor
                    if (iControlsGroup != controlA)
                    {
                        // A new group needs its own controls and a write of its configured value
                        // to its register, at the address taken from nudAddress00mA.
                        nudRegister = Controls.Find("nudRegister" + dic[iControlsGroup] + "mA1", true).FirstOrDefault() as NumericUpDown;
                        nudValue = Controls.Find("nudValue" + dic[iControlsGroup] + "mA", true).FirstOrDefault() as NumericUpDown;
                        lblAnswer = Controls.Find("lblStatus" + dic[iControlsGroup] + "mA", true).FirstOrDefault() as Label;
                        controlA = iControlsGroup;

                        iAddress = (int)nudAddress00mA.Value;
                        iStartRegister = (int)nudRegister.Value;
                        iLengthOrValue = (int)nudValue.Value;

                        // The write is retried until the device acknowledges through bAnswer, up to
                        // six attempts as in ChangeMM. The three-second sleep lets the output
                        // settle before it is read.
                        for (int iCount = 0; iCount <= 5; iCount++)
                        {
                            // bAnswer is cleared before each write, so only an acknowledgement
                            // from this attempt counts.
                            bAnswer = false;

                            // escrita
                            Command06_WriteRegister(nudAddress00mA);

                            if (bAnswer)
                            {
                                iValueToSend = iLengthOrValue;
                                Thread.Sleep(3000);
                                bAnswer = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        iValueToSend = 0;
                    }

                    // iGetOutCO counts zero readings and is reset before each poll.
                    iGetOutCO = 0;

                    // leitura
                    iAddress = (int)nudAddressReadAD.Value;
                    // The measured output is read through the AD read-back address, register and
                    // length fields, and only the first returned value is used.
                    iStartRegister = (int)nudRegisterReadAD.Value;
                    iLengthOrValue = (int)nudLengthReadAD.Value;

                    // Polls until a non-zero value arrives. Each zero reading waits 300 ms and
                    // raises iGetOutCO. After ten of them, about three seconds, an eleventh zero
                    // reading ends the loop with the counter at 10.
                    while (true)
                    {
                        uiUpdate = new ushort[125];
                        uiUpdate[0] = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue)[0];

                        // aguarda surgir algum valor e sai
                        if (uiUpdate[0] > 0)
                        {
                            Thread.Sleep(300);
                            bAnswer = false;
                            break;
                        }
                        else
                        {
                            // aguarda surgir algum valor e sai
                            if (iGetOutCO < 10)
                            {
                                Thread.Sleep(300);
                            }
                            else
                            {
                                break;
                            }

                            iGetOutCO++;
                        }
                    }

                    // se o equipamento não responder
                    if (iGetOutCO == 10)
                    {
                        // A counter of 10 means the device gave no value. The warning box blocks
                        // this thread until it is dismissed, and the break then ends scanning
                        // through the cleanup at the end of the method.
                        sMsg = "     " + MTR("ContacteDesenvolvedor") + "     ";
                        MessageBox.Show(sMsg, MTR("Atencao") + "...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }

                    // se for manual
                    if (rdbManualCO.Checked)
                    {
                        // Manual mode only rates the reading for the status colour, using strict
                        // bounds. A reading of 4100 becomes 4.1 and fails against an upper bound
                        // of 4.1.
                        iTestEa = 2;
                        if ((decimal)uiUpdate[0] / 1000 > arVariation[iControlsGroup - 1, 0] && (decimal)uiUpdate[0] / 1000 < arVariation[iControlsGroup - 1, 1])
                            iTestEa = 1;
                    }

                    // se for automatico
                    if (rdbAutomaticCO.Checked)
                    {
                        #region CRONOMETRAGEM

                        // bGroundZero marks the start of an automatic run. The first pass records
                        // the start time and blanks the verdict labels, and finishing a run sets
                        // the flag again for the next one.
                        if (bGroundZero)
                        {
                            dtCronometer = DateTime.Now;
                            bGroundZero = false;

                            // limpa o blablador
                            lblPass.Invoke(new Action(() => lblPass.Text = "..."));
                            lblCronometer.Invoke(new Action(() => lblCronometer.Text = "..."));
                        }

                        #endregion CRONOMETRAGEM

                        #region VALIDA_FINALIZAÇÃO

                        // dicTurns gains one count each time the group changes, and the run ends
                        // once the sum reaches five times nudNumberOfTimesCO. With 3 the sum must
                        // reach 15. Every change follows five readings, so that means at least 75
                        // readings.
                        if (dicTurns["00"] + dicTurns["04"] + dicTurns["10"] + dicTurns["20"] + dicTurns["AD"] >= dicTurns.Count * (int)nudNumberOfTimesCO.Value)
                        {
                            // zerando
                            dicTurns["00"] = 0;
                            dicTurns["04"] = 0;
                            dicTurns["10"] = 0;
                            dicTurns["20"] = 0;
                            dicTurns["AD"] = 0;

                            // alterando
                            rdbManualCO.Invoke(new Action(() => rdbManualCO.Checked = true));
                            // Switching the radio buttons stops automatic stepping from the next
                            // pass on. The rest of this pass still runs the automatic steps below.
                            rdbAutomaticCO.Invoke(new Action(() => rdbAutomaticCO.Checked = false));

                            #region CRONOMETRAGEM

                            // Elapsed time since the run start. The ss format used below shows
                            // only the seconds component, so a run of 75 seconds prints as 15s.
                            TimeSpan ts = DateTime.Now - dtCronometer;
                            bGroundZero = true;
                            // Any dtReport row with pass 2 makes the run fail; rows still at 0 do
                            // not.
                            foundrow = dtReport.Select("pass = 2").FirstOrDefault();

                            if (foundrow == null)
                            {
                                lblPass.Invoke(new Action(() => lblPass.ForeColor = Color.Green));
                                lblPass.Invoke(new Action(() => lblPass.Text = "Aprovado"));
                                lblCronometer.Invoke(new Action(() => lblCronometer.ForeColor = Color.Green));
                                lblCronometer.Invoke(new Action(() => lblCronometer.Text = ts.ToString("ss") + "s"));
                            }
                            else
                            {
                                lblPass.Invoke(new Action(() => lblPass.ForeColor = Color.Red));
                                lblPass.Invoke(new Action(() => lblPass.Text = "Falha"));
                                lblCronometer.Invoke(new Action(() => lblCronometer.ForeColor = Color.Red));
                                lblCronometer.Invoke(new Action(() => lblCronometer.Text = ts.ToString("ss") + "s"));
                            }

                            lblPass.Invoke(new Action(() => lblPass.Refresh()));
                            lblCronometer.Invoke(new Action(() => lblCronometer.Refresh()));

                            #endregion CRONOMETRAGEM

                            // em casos de uso pelo sistema
                            if (iModoExecucao == 1 || iModoExecucao == 2 || iModoExecucao == 3)
                            {
                                // valida se estamos em testes de calibração 
                                if (dicInternal_TestingRoutines[5] == 2)
                                {
                                    // Entry 5 reaches 3 only if opening the panel moved it to 2,
                                    // which also needs execution mode 1 to 3.
                                    dicInternal_TestingRoutines[5] = 3;
                                }
                            }
                        }

                        #endregion VALIDA_FINALIZAÇÃO

                        // envia procedure que lançará em tabela
                        ProcedureAutomaticCurrentOutput(dic[iControlsGroup], uiUpdate[0]);

                        // se o grupo mudou atribui nova variavel
                        iTestEa = 2;

                        // continuidade
                        if ((decimal)uiUpdate[0] / 1000 >= arVariation[iControlsGroup - 1, 0] && (decimal)uiUpdate[0] / 1000 <= arVariation[iControlsGroup - 1, 1])
                            iTestEa = 1;

                        #region BLOCO_MAIOR

                        // encher lista 
                        if (liPass.Count != 5)
                        {
                            // The list grows to five entries by the fifth reading and then stays
                            // at five, dropping the oldest entry as each new result is appended.
                            liPass.Add((short)iTestEa);
                        }

                        // validar lista
                        if (liPass.Count == 5)
                        {
                            liPass.RemoveAt(0);
                            liPass.Add((short)iTestEa);
                        }

                        // altera na matriz
                        foundrow = dtReport.Select("register_name = '" + dic[iControlsGroup] + "'").FirstOrDefault();

                        // devem ter 5 registros
                        if (liPass.Count >= 5)
                        {
                            // se não existe 0 é sinal que as 5 voltas estão concluidas
                            if (!liPass.Contains(0))
                            {
                                // Only 1 and 2 are ever added, so the list never holds 0 and this
                                // branch runs as soon as five readings are in. The group's row is
                                // rated by the latest reading alone, with inclusive bounds, and
                                // its value is stored.
                                if (foundrow != null)
                                {
                                    if ((decimal)uiUpdate[0] / 1000 >= arVariation[iControlsGroup - 1, 0] && (decimal)uiUpdate[0] / 1000 <= arVariation[iControlsGroup - 1, 1])
                                        foundrow["pass"] = (short)1;
                                    else
                                        foundrow["pass"] = (short)2;

                                    // atualiza tabela 
                                    foundrow["value"] = uiUpdate[0];
                                }

                                // bSetAutomatic requests the move to the next group below.
                                bSetAutomatic = true;
                            }

                            // se acontecer 1 depois 0 é sinal que o equipamento teve uma falha que pode ter sido por proteção ou falha no circuito
                            if (liPass[0] == 1 && liPass[1] == 0)
                            {
                                if (foundrow != null)
                                {
                                    foundrow["pass"] = (short)2;

                                    // atualiza tabela 
                                    foundrow["value"] = uiUpdate[0];
                                }

                                bSetAutomatic = true;
                            }
                        }

                        #endregion BLOCO_MAIOR

                        // se o grupo e as 5 continuidades passaram altera o grupo
                        if (bSetAutomatic)
                        {
                            // Picks the next group by stepping back from the current one and
                            // wrapping from 1 to 5. Starting from 4, the order is 4, 3, 2, 1, 5,
                            // 4.
                            int iCh01 = iControlsGroup;

                            // loop para pular etapa que já passou
                            while (true)
                            {
                                iCh01--;

                                if (iCh01 == 0) iCh01 = 5;

                                // The filter selects only rows whose pass is 0, so a found row
                                // never has pass 1 and the loop stops after its first step.
                                foundrow = dtReport.Select("register_name = '" + dic[iCh01] + "' AND pass = 0").FirstOrDefault();
                                if (foundrow != null && (short)foundrow["pass"] == 1)
                                {
                                }
                                else
                                {
                                    break;
                                }
                            }

                            // informa o grupo
                            iControlsGroup = iCh01;

                            // limpa medias
                            liPass.Clear();
                            // Clearing the window makes the new group collect five fresh readings
                            // before it is rated. The turn counted below belongs to the newly
                            // selected group.
                            bSetAutomatic = false;

                            // alterna valor para próxima etapa
                            dicTurns[dic[iControlsGroup]] += 1;
                        }
                    }

                    // muda a cor do painel
                    if (iTestEa == 1) lblAnswer.Invoke(new Action(() => lblAnswer.ForeColor = Color.Green));
                    else lblAnswer.Invoke(new Action(() => lblAnswer.ForeColor = Color.Red));
                    // The reading is shown with at least five digits and the current culture's
                    // group separator, so 4050 appears as 04,050 under a comma separator.
                    lblAnswer.Invoke(new Action(() => lblAnswer.Text = string.Format("{0:00,000}", uiUpdate[0])));
                    lblAnswer.Invoke(new Action(() => lblAnswer.Refresh()));
                }
            }
            catch (Exception ex)
            {
                // The exception text is kept only in sMsg, and the cleanup below then runs.
                sMsg = ex.ToString();
            }

            // Both steps run whether the loop ended by bScanning, by a break or by a caught
            // exception.
            bScanning = false;
            Thread_StopValuesReadings_CFAD_CO();
        }

        /// <summary>
        /// Writes the enable value to the device. When row 159, column 5 of the register grid then
        /// holds 30, it starts the reading thread, marks the output enabled and loads the
        /// calibration values. Here each calibration value must lie between its group's gig value
        /// and its maximum field, not within the field limits used when the panel opens.
        /// </summary>
        private void btnEnabledCO_Click(object sender, EventArgs e)
        {
            // verifica se a porta esta aberta
            if (!mySerialPort.IsOpen) UpdateSerialPort();

            // The shared address, register and value fields are set before the write call.
            iAddress = (int)nudAddressEnabledCO.Value;
            iStartRegister = (int)nudRegisterEnabledCO.Value;
            iLengthOrValue = (int)nudValueEnabledCO.Value;

            // envia
            Command06_WriteRegister(sender);

            // zera os status
            lblStatusEnabledCO.Font = new Font("Calibri", 10, FontStyle.Regular);
            // Both status labels return to regular weight before the result is shown.
            lblStatusDisabledCO.Font = new Font("Calibri", 10, FontStyle.Regular);

            // valida o valor da escrita e atribui o cor do fundo
            if ((ushort)dgvRegisters.Rows[159].Cells[5].Value == 30)
            {
                // serviço de leitura das saídas
                Thread_StartValuesReadings_CFAD_CO();
                // Once the grid holds 30, Enable is greyed out and Disable is offered.
                btnEnabledCO.Enabled = false;
                btnDisabledCO.Enabled = true;

                lblStatusEnabledCO.ForeColor = Color.Green;
                lblStatusEnabledCO.Text = "Habilitado";
                lblStatusDisabledCO.ForeColor = Color.Green;
                lblStatusDisabledCO.Text = "Habilitado";

                // inicializa variaveis
                ushort[] uiUpdate = new ushort[125];

                // verifica se foi feita a calibração, up to six reads as in ChangeMM
                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    uiUpdate = new ushort[125];

                    // lê receptor da calibração
                    iAddress = (int)nudAddress00mA.Value;
                    iStartRegister = (int)nudRegister00mA2.Value;
                    iLengthOrValue = 5;
                    uiUpdate = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);

                    if ((decimal)uiUpdate[0] >= nudGigValue00mA.Value && (decimal)uiUpdate[0] <= nudValueMax00mA.Value &&
                        (decimal)uiUpdate[1] >= nudGigValue04mA.Value && (decimal)uiUpdate[1] <= nudValueMax04mA.Value &&
                        (decimal)uiUpdate[2] >= nudGigValue10mA.Value && (decimal)uiUpdate[2] <= nudValueMax10mA.Value &&
                        (decimal)uiUpdate[3] >= nudGigValue20mA.Value && (decimal)uiUpdate[3] <= nudValueMax20mA.Value &&
                        (decimal)uiUpdate[4] >= nudGigValueADmA.Value && (decimal)uiUpdate[4] <= nudValueMaxADmA.Value)
                    {
                        bAnswer = false;
                        break;
                    }
                    // After six failed reads the handler returns. The thread started and the
                    // buttons and labels changed above stay as they are, and the calibration
                    // fields are not filled.
                    if (iCount == 5) return;
                }

                // atribui valore no numeric
                nudCalibration00mA.Invoke(new Action(() => nudCalibration00mA.Value = Convert.ToUInt16(uiUpdate[0])));
                nudCalibration04mA.Invoke(new Action(() => nudCalibration04mA.Value = Convert.ToUInt16(uiUpdate[1])));
                nudCalibration10mA.Invoke(new Action(() => nudCalibration10mA.Value = Convert.ToUInt16(uiUpdate[2])));
                nudCalibration20mA.Invoke(new Action(() => nudCalibration20mA.Value = Convert.ToUInt16(uiUpdate[3])));
                nudCalibrationADmA.Invoke(new Action(() => nudCalibrationADmA.Value = Convert.ToUInt16(uiUpdate[4])));

                if (rdbManualCO.Checked)
                {
                    // Manual mode opens all group panels and starts at group 1, as opening the
                    // panel does.
                    btnEnabledCO.Enabled = false;
                    btnDisabledCO.Enabled = true;

                    pnlControlsGroup1.Enabled = true;
                    pnlControlsGroup2.Enabled = true;
                    pnlControlsGroup3.Enabled = true;
                    pnlControlsGroup4.Enabled = true;
                    pnlControlsGroup5.Enabled = true;

                    iControlsGroup = 1;

                    // muda a cor do painel
                    ChangeColorControlsGroup(iControlsGroup);
                }

                // atribui um grupo para automatico
                if (rdbAutomaticCO.Checked)
                {
                    // Automatic mode locks both buttons and all group panels. The group stays at
                    // whatever iControlsGroup already held.
                    btnEnabledCO.Enabled = false;
                    btnDisabledCO.Enabled = false;

                    pnlControlsGroup1.Enabled = false;
                    pnlControlsGroup2.Enabled = false;
                    pnlControlsGroup3.Enabled = false;
                    pnlControlsGroup4.Enabled = false;
                    pnlControlsGroup5.Enabled = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Highlights one group panel and, outside automatic mode, enables only that group's
        /// register and calibration fields. It does nothing when iControlsGroup equals iSaveGroup,
        /// the group last drawn, unless bChangeManualAutomatic requests a redraw. The test reads
        /// the iControlsGroup field rather than the parameter. It is called from the UI thread and
        /// from the reading thread, so every change goes through Invoke.
        /// </summary>
        private void ChangeColorControlsGroup(int iCurrentGroup)
        {
            if (iControlsGroup == iSaveGroup && !bChangeManualAutomatic) return;
            // The redraw request is consumed by this call.
            bChangeManualAutomatic = false;

            // apaga os dois painéis
            nudRegister00mA2.Invoke(new Action(() => nudRegister00mA2.Enabled = false));
            // Every group's register and calibration fields are disabled and every highlight
            // removed first, so only the selected group is restored below.
            nudCalibration00mA.Invoke(new Action(() => nudCalibration00mA.Enabled = false));

            nudRegister04mA2.Invoke(new Action(() => nudRegister04mA2.Enabled = false));
            nudCalibration04mA.Invoke(new Action(() => nudCalibration04mA.Enabled = false));

            nudRegister10mA2.Invoke(new Action(() => nudRegister10mA2.Enabled = false));
            nudCalibration10mA.Invoke(new Action(() => nudCalibration10mA.Enabled = false));

            nudRegister20mA2.Invoke(new Action(() => nudRegister20mA2.Enabled = false));
            nudCalibration20mA.Invoke(new Action(() => nudCalibration20mA.Enabled = false));

            nudRegisterADmA2.Invoke(new Action(() => nudRegisterADmA2.Enabled = false));
            nudCalibrationADmA.Invoke(new Action(() => nudCalibrationADmA.Enabled = false));

            pnlControlsGroup1.Invoke(new Action(() => pnlControlsGroup1.BackgroundImage = null));
            pnlControlsGroup2.Invoke(new Action(() => pnlControlsGroup2.BackgroundImage = null));
            pnlControlsGroup3.Invoke(new Action(() => pnlControlsGroup3.BackgroundImage = null));
            pnlControlsGroup4.Invoke(new Action(() => pnlControlsGroup4.BackgroundImage = null));
            pnlControlsGroup5.Invoke(new Action(() => pnlControlsGroup5.BackgroundImage = null));
            // Groups 1 to 5 map to 00, 04, 10, 20 and AD, and any other number leaves no group
            // highlighted. The 780x33 image is used when the OS major version is 6 or above, and
            // the 624x29 image otherwise.
            if (iCurrentGroup == 1)
            {
                // atenção
                if (!rdbAutomaticCO.Checked)
                {
                    // In automatic mode the fields stay disabled, and only the highlight marks the
                    // active group.
                    nudRegister00mA2.Invoke(new Action(() => nudRegister00mA2.Enabled = true));
                    nudCalibration00mA.Invoke(new Action(() => nudCalibration00mA.Enabled = true));
                }

                // windows 10 para frente aumenta 1.27 vezes o tamanho dos formularios
                if (Environment.OSVersion.Version.Major >= 6)
                    pnlControlsGroup1.Invoke(new Action(() => pnlControlsGroup1.BackgroundImage = Properties.Resources.Panel780x33_SingleTransparentRed));
                else
                    pnlControlsGroup1.Invoke(new Action(() => pnlControlsGroup1.BackgroundImage = Properties.Resources.Panel624x29_SingleTransparentRed));
            }

            if (iCurrentGroup == 2)
            {
                // atenção
                if (!rdbAutomaticCO.Checked)
                {
                    nudRegister04mA2.Invoke(new Action(() => nudRegister04mA2.Enabled = true));
                    nudCalibration04mA.Invoke(new Action(() => nudCalibration04mA.Enabled = true));
                }

                // windows 10 para frente aumenta 1.27 vezes o tamanho dos formularios
                if (Environment.OSVersion.Version.Major >= 6)
                    pnlControlsGroup2.Invoke(new Action(() => pnlControlsGroup2.BackgroundImage = Properties.Resources.Panel780x33_SingleTransparentRed));
                else
                    pnlControlsGroup2.Invoke(new Action(() => pnlControlsGroup2.BackgroundImage = Properties.Resources.Panel624x29_SingleTransparentRed));
            }

            if (iCurrentGroup == 3)
            {
                // atenção
                if (!rdbAutomaticCO.Checked)
                {
                    nudRegister10mA2.Invoke(new Action(() => nudRegister10mA2.Enabled = true));
                    nudCalibration10mA.Invoke(new Action(() => nudCalibration10mA.Enabled = true));
                }

                // windows 10 para frente aumenta 1.27 vezes o tamanho dos formularios
                if (Environment.OSVersion.Version.Major >= 6)
                    pnlControlsGroup3.Invoke(new Action(() => pnlControlsGroup3.BackgroundImage = Properties.Resources.Panel780x33_SingleTransparentRed));
                else
                    pnlControlsGroup3.Invoke(new Action(() => pnlControlsGroup3.BackgroundImage = Properties.Resources.Panel624x29_SingleTransparentRed));
            }

            if (iCurrentGroup == 4)
            {
                // atenção
                if (!rdbAutomaticCO.Checked)
                {
                    nudRegister20mA2.Invoke(new Action(() => nudRegister20mA2.Enabled = true));
                    nudCalibration20mA.Invoke(new Action(() => nudCalibration20mA.Enabled = true));
                }

                // windows 10 para frente aumenta 1.27 vezes o tamanho dos formularios
                if (Environment.OSVersion.Version.Major >= 6)
                    pnlControlsGroup4.Invoke(new Action(() => pnlControlsGroup4.BackgroundImage = Properties.Resources.Panel780x33_SingleTransparentRed));
                else
                    pnlControlsGroup4.Invoke(new Action(() => pnlControlsGroup4.BackgroundImage = Properties.Resources.Panel624x29_SingleTransparentRed));
            }

            if (iCurrentGroup == 5)
            {
                // atenção
                if (!rdbAutomaticCO.Checked)
                {
                    nudRegisterADmA2.Invoke(new Action(() => nudRegisterADmA2.Enabled = true));
                    nudCalibrationADmA.Invoke(new Action(() => nudCalibrationADmA.Enabled = true));
                }

                // windows 10 para frente aumenta 1.27 vezes o tamanho dos formularios
                if (Environment.OSVersion.Version.Major >= 6)
                    pnlControlsGroup5.Invoke(new Action(() => pnlControlsGroup5.BackgroundImage = Properties.Resources.Panel780x33_SingleTransparentRed));
                else
                    pnlControlsGroup5.Invoke(new Action(() => pnlControlsGroup5.BackgroundImage = Properties.Resources.Panel624x29_SingleTransparentRed));
            }

            // atribui
            iSaveGroup = iCurrentGroup;
        }

        /// <summary>
        /// Selects group 1 (00) only when sender is exactly a Button. A null sender or any other
        /// type, including a Button subclass, does nothing. A running reading thread sees the new
        /// iControlsGroup on its next pass and writes that group's value.
        /// </summary>
        private void btnCommand00mA_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if (sender.GetType() == typeof(Button))
                {
                    iControlsGroup = 1;

                    // muda a cor do painel
                    ChangeColorControlsGroup(iControlsGroup);
                }
            }
        }

        /// <summary>
        /// Same as the 00 handler, for group 2 (04).
        /// </summary>
        private void btnCommand04mA_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if (sender.GetType() == typeof(Button))
                {
                    iControlsGroup = 2;

                    // muda a cor do painel
                    ChangeColorControlsGroup(iControlsGroup);
                }
            }
        }

        /// <summary>
        /// Same as the 00 handler, for group 3 (10).
        /// </summary>
        private void btnCommand10mA_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if (sender.GetType() == typeof(Button))
                {
                    iControlsGroup = 3;

                    // muda a cor do painel
                    ChangeColorControlsGroup(iControlsGroup);
                }
            }
        }

        /// <summary>
        /// Same as the 00 handler, for group 4 (20).
        /// </summary>
        private void btnCommand20mA_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if (sender.GetType() == typeof(Button))
                {
                    iControlsGroup = 4;

                    // muda a cor do painel
                    ChangeColorControlsGroup(iControlsGroup);
                }
            }
        }

        /// <summary>
        /// Same as the 00 handler, for group 5 (AD).
        /// </summary>
        private void btnCommandADmA_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if (sender.GetType() == typeof(Button))
                {
                    iControlsGroup = 5;

                    // muda a cor do painel
                    ChangeColorControlsGroup(iControlsGroup);
                }
            }
        }
    }
}
