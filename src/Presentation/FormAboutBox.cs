/*
 * Builds a fixed-size modal about box entirely in code: one label and an OK button, with no event
 * handlers. The button closes the dialog through its DialogResult, and Enter does the same through
 * AcceptButton.
 */
using System.Reflection;
using System.Windows.Forms;

namespace appWelriRa.Presentation
{
    /// <summary>
    /// About box: the program's name, version and purpose.
    /// </summary>
    public class FormAboutBox : Form
    {
        public FormAboutBox()
        {
            Text = "Sobre o appWelriRa";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(360, 150);
            Label lblAbout = new Label { Name = "lblAbout", Left = 12, Top = 12, Width = 336, Height = 90 };
            // The version line joins the localized text for the VersaoSoftware key with the
            // version number of the assembly that contains this form, so it follows each build
            // without edits here.
            lblAbout.Text = "appWelriRa\n" + Architecture.ClassLanguages.RetornaMensagem("VersaoSoftware") + " "
                + Assembly.GetExecutingAssembly().GetName().Version + "\n\nBancada de testes de produção do EP3 e do EP4.";
            Button btnOK = new Button { Text = "OK", Left = 263, Top = 112, Width = 85, Height = 28, DialogResult = DialogResult.OK };
            Controls.Add(lblAbout);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }
}
