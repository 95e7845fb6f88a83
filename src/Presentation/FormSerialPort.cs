/*
 * Asks the operator for a port and its line settings and writes them into a SerialPort the caller
 * owns. The caller sets SPorts, SFavoritePort, MySerialPort and the I* indexes before showing the
 * dialog, because the Load handler reads them to fill and preselect the lists. OK copies the
 * choices into MySerialPort and SFavoritePort. Cancel closes and leaves both untouched.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace appWelriRa.Presentation
{
    /// <summary>
    /// Port choice shown by UpdateSerialPort when more than one port is listed. On OK it leaves the
    /// chosen name and line settings on MySerialPort, closed, and SFavoritePort set.
    /// </summary>
    public class FormSerialPort : Form
    {
        private ComboBox cmbPort = new ComboBox();
        private ComboBox cmbBaudRate = new ComboBox();
        private ComboBox cmbParity = new ComboBox();
        private ComboBox cmbStopBits = new ComboBox();
        private ComboBox cmbDataBits = new ComboBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public SerialPort MySerialPort { get; set; }
        public List<string> SPorts { get; set; }
        public int IBaudRate { get; set; }
        public int IParity { get; set; }
        public int IStopBits { get; set; }
        public int IDataBits { get; set; }
        public int IPollTime { get; set; }
        public int ITimeout { get; set; }
        public int IAddress { get; set; }
        public string SFavoritePort { get; set; }

        public FormSerialPort()
        {
            Text = "Porta serial";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 210);
            // IBaudRate indexes this list and is not a speed: 2 selects "9600".
            cmbBaudRate.Items.AddRange(new object[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            // Enum.GetNames lists names in value order, and the Parity and StopBits values run 0,
            // 1, 2 and on with no gaps, so a list index equals the enum value; the casts in
            // btnOK_Click depend on this.
            cmbParity.Items.AddRange(Enum.GetNames(typeof(Parity)));
            cmbStopBits.Items.AddRange(Enum.GetNames(typeof(StopBits)));
            cmbDataBits.Items.AddRange(new object[] { "7", "8" });
            string[] sLabels = { "Porta", "Velocidade", "Paridade", "Bits de parada", "Bits de dados" };
            ComboBox[] cmbs = { cmbPort, cmbBaudRate, cmbParity, cmbStopBits, cmbDataBits };
            for (int i = 0; i < cmbs.Length; i++)
            {
                Controls.Add(new Label { Text = sLabels[i], Left = 12, Top = 15 + i * 30, Width = 90 });
                cmbs[i].DropDownStyle = ComboBoxStyle.DropDownList;
                cmbs[i].SetBounds(105, 12 + i * 30, 180, 23);
                Controls.Add(cmbs[i]);
            }
            btnOK.Text = "OK";
            btnOK.SetBounds(105, 170, 85, 28);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancelar";
            btnCancel.SetBounds(200, 170, 85, 28);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Load += FormSerialPort_Load;
        }

        private void FormSerialPort_Load(object sender, EventArgs e)
        {
            cmbPort.Items.AddRange(SPorts.ToArray());
            // IndexOf gives -1 when SFavoritePort is null or not listed, and Math.Max turns that
            // into the first port; SPorts must hold at least one name, or setting index 0 throws.
            cmbPort.SelectedIndex = Math.Max(0, SPorts.IndexOf(SFavoritePort));
            // Each index must lie between -1 and the item count less one, or the setter throws
            // ArgumentOutOfRangeException.
            cmbBaudRate.SelectedIndex = IBaudRate;
            cmbParity.SelectedIndex = IParity;
            cmbStopBits.SelectedIndex = IStopBits;
            cmbDataBits.SelectedIndex = IDataBits;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // SerialPort refuses a new PortName while it is open, so the port is closed first and
            // then left closed.
            if (MySerialPort.IsOpen) MySerialPort.Close();
            MySerialPort.PortName = cmbPort.Text;
            MySerialPort.BaudRate = Convert.ToInt32(cmbBaudRate.Text);
            MySerialPort.Parity = (Parity)cmbParity.SelectedIndex;
            MySerialPort.StopBits = (StopBits)cmbStopBits.SelectedIndex;
            MySerialPort.DataBits = Convert.ToInt32(cmbDataBits.Text);
            SFavoritePort = cmbPort.Text;
            // btnOK has no DialogResult of its own; setting the form's DialogResult here is what
            // closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
