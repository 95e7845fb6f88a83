/*
 * A fixed-size dialog, centred on screen, with a progress bar above a message label. Callers move
 * the bar and replace the text through SetProgress, which also pumps pending window messages so
 * the dialog repaints while a long loop holds the UI thread.
 */
using System.Windows.Forms;

namespace appWelriRa.Presentation
{
    /// <summary>
    /// Shows the progress of a long process (the synchronisation) with a bar and the last message.
    /// </summary>
    public class FormProgressBar : Form
    {
        private ProgressBar pgbProgress = new ProgressBar();
        private Label lblMessage = new Label();

        public FormProgressBar()
        {
            Text = "Progresso";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(400, 90);
            pgbProgress.SetBounds(12, 12, 376, 23);
            lblMessage.SetBounds(12, 45, 376, 35);
            Controls.Add(pgbProgress);
            Controls.Add(lblMessage);
        }

        public void SetProgress(int iValue, string sMessage)
        {
            // The ProgressBar's range is left at its default of 0 to 100, and setting Value
            // outside Minimum..Maximum throws ArgumentOutOfRangeException.
            pgbProgress.Value = iValue;
            lblMessage.Text = sMessage.Trim();
            Application.DoEvents();
        }
    }
}
