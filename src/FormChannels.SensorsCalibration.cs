namespace appWelriRa
{
    using System;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using System.IO.Ports;

    public partial class FormChannels : Form
    {
        private void ProcedureAutomaticSensorsCalibration(int iSenMM, ushort uiOriginalValue)
        {
            //  Rotina de calibração automática

            //  AD1 calibração Mínima
            if (iSenMM <= 3)
            {
                // iSenMM 0 to 3 maps to nudCurrentAD1Min to nudCurrentAD4Min, so iSenMM 2 gives
                // nudCurrentAD3Min. If no control matches, null is passed on to the handler.
                NumericUpDown nudMinimum = Controls.Find("nudCurrentAD" + (iSenMM + 1).ToString() + "Min", true).FirstOrDefault() as NumericUpDown;

                //  Chama o método nudCalibrationSsrAD1Min_KeyDown simulando um trigger.
                var param = nudMinimum;
                // The KeyDown handler is called directly with null event args, so it must not read
                // e.
                nudCalibrationSsrAD1Min_KeyDown(param, null);
            }
            if (iSenMM >= 4)
            {
                // iSenMM 4 and up maps to the Max controls by subtracting 3, so iSenMM 4 gives
                // nudCurrentAD1Max and 7 gives nudCurrentAD4Max.
                NumericUpDown nudMaximum = Controls.Find("nudCurrentAD" + (iSenMM - 3).ToString() + "Max", true).FirstOrDefault() as NumericUpDown;

                //  Chama o método nudCalibrationSsrAD1Max_KeyDown simulando um trigger pelo comando acima.
                var param = nudMaximum;
                nudCalibrationSsrAD1Max_KeyDown(param, null);
            }
        }

        //  ----------------------------------------------------------------------------------------         OK

        private void btnSensorsCalibration_Click(object sender, EventArgs e)
        {
            //  Tela de conexão de cabos e do calibrador de transdutores de pressão.
            iSectionForTimeout = 6;

            // The panel opens only on data page 50. On any other page the timeout section is reset
            // and the method returns before the panel is shown.
            if (iDataPage == 50)
            {
                Thread_StartValuesReadings_MRE_SC();
                UpdateTheButtonsCurrentMM();

                if (iModoExecucao == 0)
                {
                }
            }
            else
            {
                iSectionForTimeout = 0;
                Cursor.Current = Cursors.Default;
                return;
            }

            //  Control the ALWAYS visible panel position.
            pnlSensors.Location = new Point(100, 201);
            pnlSensors.Size = new Size(1710, 730);

            pnlSensors.Visible = true;
            if (!bStartTests)
            {
                pnlSensors.BringToFront();
                Cursor.Current = Cursors.Default;
            }

            if (iModoExecucao == 1 || iModoExecucao == 2 || iModoExecucao == 3)
            {
                // Testing routine 6 moves from state 1 to 2 only in execution modes 1 to 3. Any
                // other state is left unchanged.
                if (dicInternal_TestingRoutines[6] == 1)
                {
                    dicInternal_TestingRoutines[6] = 2;
                }
            }
        }

        private bool ChangeMM(int iMM)
        {
            //  Executor de rotina para uma referência de máximo e de mínimo:
            bool bReturn = false;

            //  Static variables to use in Command01, Command03, Command05, Command06, Command15, Command16:
            int iCount;
            // These shared fields are the inputs Command06_WriteRegister reads, so they must be
            // set before the retry loop starts.
            iAddress = (int)nudAddressMRE.Value;                                     //  SCLAVE address
            iStartRegister = (int)nudRegisterMRE.Value;                              //  Register from host begins the READINGS
            // Only 0 (minimum) and 1 (maximum) select a value. Any other iMM leaves iLengthOrValue
            // as it was, writes nothing and returns false.
            if (iMM == 0) iLengthOrValue = (int)nudValueMinMRE.Value;                //  Qtd or registers to be read from host
            if (iMM == 1) iLengthOrValue = (int)nudValueMaxMRE.Value;

            // Up to six attempts (0 through 5). bAnswer is cleared before each write and is taken
            // as the acknowledgement flag set by Command06_WriteRegister.
            for (iCount = 0; iCount <= 5; iCount++)
            {
                bAnswer = false;
                if (iMM == 0) Command06_WriteRegister(nudValueMinMRE);
                if (iMM == 1) Command06_WriteRegister(nudValueMaxMRE);
                if (bAnswer)
                {
                    bAnswer = false;
                    bReturn = true;
                    break;
                }
            }
            return bReturn;
        }

        private void btnCloseSensors_Click(object sender, EventArgs e)
        {
            //  Do actions to close the communications and going back to the departure point.
            try
            {
                // Clearing bScanning first stops the background readings from using the port while
                // the sensors are switched off.
                bScanning = false;

                //  SCLAVE address
                iAddress = iFirstMRESensor;
                //  Register from host begins the READINGS
                iStartRegister = (int)nudRegisterMRE.Value;
                //  Qtd or registers to be read from host
                iLengthOrValue = 0;

                // Up to six attempts (0 through 5), as in ChangeMM, stopping at the first
                // acknowledged write so the panel is hidden even if the sensor does not answer.
                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    bAnswer = false;
                    //  Desliga o SSR dos sensores selecionados
                    Command06_WriteRegister(nudValueMaxMRE);
                    if (bAnswer)
                    {
                        bAnswer = false;
                        break;
                    }
                }

                //  Control the screen visible panel position.
                pnlSensors.Location = new Point(1, 500);
                // Hides the panel and pushes it back, reversing the show done in
                // btnSensorsCalibration_Click.
                pnlSensors.Size = new Size(1218, 46);
                pnlSensors.Visible = false;
                pnlSensors.SendToBack();

                //  Ensure that the main serial port be opened:
                if (!mySerialPort.IsOpen) UpdateSerialPort();

                //  Tempestivamente encerrando o timeout:
                iSectionForTimeout = 0;
            }
            catch (Exception) { }
        }

        //  ---------------------------------------------------------------- Trechos de código específicos do T000

        private void rdbManualSsr_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rdbAutomaticSsr_CheckedChanged(object sender, EventArgs e)
        {

        }

        //  ---------------------------------------------------------------- Trechos de código padrão para todos os readings threads

        private void Thread_StartValuesReadings_MRE_SG_T000_T070_T170_T200()
        {
            // A reading thread that is still alive is reused rather than started a second time.
            if (viaMRE_SG != null && viaMRE_SG.IsAlive) return;
            if (bScanning == false)
            {
                viaMRE_SG = new Thread(RefreshTheSensorsGauging);
                viaMRE_SG.Name = "ThreadMRE_SG_T000_T070_T170_T200";
                viaMRE_SG.Start();
            }
            // bScanning is set true even when no thread was started.
            bScanning = true;
        }

        private void Thread_StopValuesReadings_MRE_SG_T000_T070_T170_T200()
        {
            if (viaMRE_SG == null) return;
            if (viaMRE_SG.IsAlive)
            {
                try
                {
                    // Thread.Abort raises ThreadAbortException inside the reading thread. Join
                    // then waits for it to finish, and any exception from stopping is swallowed.
                    viaMRE_SG.Abort();
                    Thread.Sleep(1000);
                    viaMRE_SG.Join();
                }
                catch { }
            }
            bScanning = false;
        }
    }
}
