/*
 * A borderless dialog controls a device's burning mode over a serial port that the caller
 * supplies. On load it reads one register to show whether the mode is enabled, then reads three
 * registers of elapsed time. Each of the three command buttons writes one register value, taken
 * from its hidden address, register and value spin boxes, retrying up to five times, and then
 * reads the time again. The shared fields iAddress, iStartRegister and iLengthOrValue are
 * overwritten before every device call, so each call must set them itself. Closing disposes the
 * port.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using appWelriRa.Architecture;
using System.IO.Ports;


namespace appWelriRa.Presentation
{
    public partial class FormBurning : Form
    {
        int iDataPage;
        public int IDataPage
        {
            get { return iDataPage; }
            set { iDataPage = value; }
        }

        /// <summary>
        /// The caller replaces this instance through MySerialPort before the form loads; the port
        /// created here is used only if nothing is assigned.
        /// </summary>
        SerialPort mySerialPort = new SerialPort();
        public SerialPort MySerialPort
        {
            get { return mySerialPort; }
            set { mySerialPort = value; }
        }

        /*--------------------------------------------------------------------------*/

        //Call Class(es)
        ClassTXRXEquipments cxx = new ClassTXRXEquipments();

        //Aux(es)
        bool bAnswer = false;
        bool bStop = false;

        /// <summary>
        /// Working arguments shared by every device call below; each handler rewrites all three
        /// before calling, so values from an earlier call never carry over.
        /// </summary>
        int iAddress = 0;
        int iStartRegister = 0;
        int iLengthOrValue = 0;
        /// <summary>
        /// In the shown code iPollTime stays 0 and iSectionForTimeout stays 1, and both go
        /// unchanged into every register write.
        /// </summary>
        int iPollTime = 0;
        int iTimeout = 0;
        int iSectionForTimeout = 1;

        /// <summary>
        /// Total elapsed time in minutes, rebuilt by each TheBurmingTime call.
        /// </summary>
        int iBurningTime = 0;
        int iGetOut = 0;
        /// <summary>
        /// The day, hour and minute counts kept as text for the time label.
        /// </summary>
        string sDD = string.Empty;
        string sHH = string.Empty; 
        string sMM = string.Empty;
        
        /*--------------------------------------------------------------------------*/  
        public FormBurning()
        {
            InitializeComponent();
        }

        /*--------------------------------------------------------------------------*/

        private void FormBurning_Load(object sender, EventArgs e)
        {
            ushort[] usValues = new ushort[125];

            //Set a command
            iAddress = (int)nudAddressStart.Value;
            iStartRegister = (int)nudRegisterStart.Value;
            iLengthOrValue = 1;

            // cxx gets the same port before the first read; the write commands later receive the
            // port as an argument instead.
            cxx.MySerialPort = mySerialPort;

            //Here we go !!!!! Command!!!
            usValues = cxx.UpdateValues_DisplayValues(iAddress, iStartRegister, iLengthOrValue);

            // Only a first register value of exactly 1 counts as enabled; any other value,
            // including 0, shows the mode as disabled.
            if (usValues[0] == 1)
            {
                this.lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.ForeColor = Color.Green));
                this.lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.Text = "Habilitado"));
            }
            else
            {
                this.lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.ForeColor = Color.Red));
                this.lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.Text = "Desabilitado"));
            }


            /*********************************************************************/
            //To show Form
            pnlBurning.Location = new Point(0, 0);
            // Shrinks the designer size of 1057 by 507 to 550 by 300, which leaves only the
            // command and status columns in view.
            pnlBurning.Size = new Size(550, 300);
            pnlBurning.Visible = true;
            this.Size = new Size(550, 300);
            this.Location = new Point(112, 110);
            this.pnlBurning.BringToFront();

            // Load ends by reading the elapsed time, so the time label is filled before the user
            // acts.
            TheBurmingTime(sender);
        }

        /**************************************************************************************************************/
        /*
         *****************************    THE BURNING TIME    ***************************************
         */
        /**************************************************************************************************************/

        private void TheBurmingTime(object sender)
        {
            bAnswer = false;
            ushort[] usValues = new ushort[125];

            // With the designer defaults this reads device 1 starting at register 89: three words,
            // taken in order as minutes, hours and days.
            iAddress = (int)nudAddressTime.Value;
            iStartRegister = (int)nudRegisterTimeMM.Value;
            iLengthOrValue = 3;

            while (true)
            {
                usValues = new ushort[125];
                usValues = cxx.DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);
                if (usValues[0] >= 0 && usValues[1] >= 0 && usValues[2] >= 0)
                {
                    // Waits 300 ms after the read before the next exchange with the device.
                    Thread.Sleep(300);
                    bAnswer = false;
                    break;
                }
            }

            int iMinutes = 0;
            int iHours = 0;
            int iDays= 0;

            sMM = usValues[0].ToString();
            sHH = usValues[1].ToString();
            sDD = usValues[2].ToString();

            // Worked example: 5 minutes, 2 hours and 1 day give 5 + 120 + 1440 = 1565.
            // Convert.ToInt16 throws OverflowException for any word above 32767.
            iMinutes = Convert.ToInt16(usValues[0]);
            iHours = (Convert.ToInt16(usValues[1])) * 60;
            iDays = (Convert.ToInt16(usValues[2])) * 24 * 60;


            /***** SHOW VALUES IN THE SCREEN *****/
            this.lblStatusTime.Invoke(new Action(() => lblStatusTime.Text = sDD + "d / " + sHH + "h / " + sMM + "m"));

            /***** SUM UP THE BURNING TIME IN MINUTES *****/
            iBurningTime = iMinutes + iHours + iDays;
        }

        /**************************************************************************************************************/
        /*
         *****************************    THE COMMAND BUTTONS IN FACTORY/BURNING MODE    **********************************
         */
        /**************************************************************************************************************/

        private void btnStart_Click(object sender, EventArgs e)
        {
            // iGetOut is a field and is reset here, so each button press gets its own five
            // attempts.
            iGetOut = 0;
            // Trace: iGetOut runs from 0 to 4, and the first successful write ends the loop at
            // once. A failed write at 4 sets bStop and leaves, so at most five writes are sent.
            while (iGetOut < 5)
            {
                iAddress = (int)nudAddressStart.Value;
                iStartRegister = (int)nudRegisterStart.Value;
                iLengthOrValue = (int)nudValueStart.Value;
                bAnswer = cxx.Command06_WriteRegister(mySerialPort, iAddress, iStartRegister, iLengthOrValue, iSectionForTimeout, iPollTime);

                if (bAnswer)
                {
                    break;
                }
                else
                {
                    if (iGetOut == 4)
                    {
                        bStop = true;
                        break;
                    }
                }
                iGetOut++;
            }

            /***** SHOW THE NEW BUTTON STATUS *****/
            if (bAnswer)
            {
                // Only a successful write changes the label; after five failures it keeps its
                // previous text.
                this.lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.ForeColor = Color.Green));
                this.lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.Text = "Habilitado"));
            }
            TheBurmingTime(sender);
        }

        private void btnResetStart_Click(object sender, EventArgs e)
        {
            // Same five-try loop as btnStart_Click, using the reset spin boxes (defaults: device
            // 1, register 159, value 258). It leaves the enabled label as it was.
            iGetOut = 0;
            while (iGetOut < 5)
            {
                iAddress = (int)nudAddressResetStart.Value;
                iStartRegister = (int)nudRegisterResetStart.Value;
                iLengthOrValue = (int)nudValueResetStart.Value;
                bAnswer = cxx.Command06_WriteRegister(mySerialPort, iAddress, iStartRegister, iLengthOrValue, iSectionForTimeout, iPollTime);

                if (bAnswer)
                {
                    break;
                }
                else
                {
                    if (iGetOut == 4)
                    {
                        bStop = true;
                        break;
                    }
                }
                iGetOut++;
            }

            TheBurmingTime(sender);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Same five-try loop, using the stop spin boxes, whose default value is 256.
            iGetOut = 0;
            while (iGetOut < 5)
            {
                iAddress = (int)nudAddressStop.Value;
                iStartRegister = (int)nudRegisterStop.Value;
                iLengthOrValue = (int)nudValueStop.Value;
                bAnswer = cxx.Command06_WriteRegister(mySerialPort, iAddress, iStartRegister, iLengthOrValue, iSectionForTimeout, iPollTime);

                if (bAnswer)
                {
                    break;
                }
                else
                {
                    if (iGetOut == 4)
                    {
                        bStop = true;
                        break;
                    }
                }
                iGetOut++;
            }

            /***** SHOW THE NEW BUTTON STATUS *****/
            if (bAnswer)
            {
                // A confirmed stop marks the mode as disabled, in red.
                this.lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.ForeColor = Color.Red));
                this.lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.Text = "Desabilitado"));
            }
            // Each button ends by reading the elapsed time again, whether or not the write
            // succeeded.
            TheBurmingTime(sender);
        }

        /********************************* CLOSE BURNING *******************************************/
        private void btnCloseBurning_Click(object sender, EventArgs e)
        {
            // The port comes from the caller through MySerialPort and is disposed here; the
            // caller opens it again before its next use. The dialog itself is only closed: the
            // caller's using disposes it (under Mono, a modal dialog disposed in its own handler
            // leaves the main window refusing input).
            mySerialPort.Dispose();
            Close();
        }

    }
}
