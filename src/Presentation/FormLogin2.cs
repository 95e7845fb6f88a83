/*
 * Builds the login dialog in code and, on OK, asks ClassLogin for the matching user row. A single
 * returned row fills the public session properties and closes the dialog with OK. Any other result
 * shows the localized error, clears the password and keeps the form open. The controls are
 * protected so that the derived FormLoginSmall reuses the same layout and check.
 */
using System;
using System.Data;
using System.Windows.Forms;
using appWelriRa.Architecture;

namespace appWelriRa.Presentation
{
    /// <summary>
    /// Login dialog: checks login and password through ClassLogin (pGetLogin with the SHA1 of the
    /// password). OK only on a good login; a wrong one is answered here and the dialog stays open.
    /// </summary>
    public class FormLogin2 : Form
    {
        private ClassLogin cl = new ClassLogin();
        protected TextBox txtLogin = new TextBox();
        protected TextBox txtPassword = new TextBox();
        protected Label lblMessage = new Label();
        protected Button btnOK = new Button();
        protected Button btnCancel = new Button();

        /// <summary>
        /// These keep their defaults, with IsLogged false, until a login succeeds, so callers
        /// should read them only after an OK result.
        /// </summary>
        public int IIDAgent { get; set; }
        public string SLogin { get; set; }
        public string SFullName { get; set; }
        public int IPrivilegeDB { get; set; }
        public int IPrivilegeFE { get; set; }
        public bool IsLogged { get; set; }

        public FormLogin2()
        {
            Text = "Acesso ao sistema";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 150);
            Label lblLogin = new Label { Text = "Usuário", Left = 12, Top = 15, Width = 80 };
            Label lblPassword = new Label { Text = "Senha", Left = 12, Top = 45, Width = 80 };
            txtLogin.SetBounds(95, 12, 190, 23);
            txtLogin.Name = "txtLogin";
            txtPassword.SetBounds(95, 42, 190, 23);
            txtPassword.Name = "txtPassword";
            txtPassword.UseSystemPasswordChar = true;
            lblMessage.SetBounds(12, 75, 276, 23);
            lblMessage.ForeColor = System.Drawing.Color.Red;
            btnOK.Text = "OK";
            // No DialogResult is set on this button, so clicking it does not close the form by
            // itself; only btnOK_Click decides whether the form closes.
            btnOK.SetBounds(95, 110, 90, 28);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancelar";
            btnCancel.SetBounds(195, 110, 90, 28);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblLogin, lblPassword, txtLogin, txtPassword, lblMessage, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The login is trimmed but the password is passed exactly as typed, so spaces around a
            // password count. A result with no Login table gives null here rather than an
            // exception.
            DataTable dtLogin = cl.ViewData(txtLogin.Text.Trim(), txtPassword.Text).Tables["Login"];
            // Exactly one row is required: no match and several matches are both treated as a
            // failed login.
            if (dtLogin == null || dtLogin.Rows.Count != 1)
            {
                lblMessage.Text = ClassLanguages.RetornaMensagem("SenhaInvalida");
                txtPassword.Clear();
                txtPassword.Focus();
                return;
            }
            DataRow dr = dtLogin.Rows[0];
            IIDAgent = Convert.ToInt32(dr["IDAgent"]);
            SLogin = dr["Login"].ToString();
            SFullName = dr["Full Name"].ToString();
            // The front-end privilege is read from the Front-End column and the database privilege
            // from the Back-End column.
            IPrivilegeFE = Convert.ToInt32(dr["Code Privilege Front-End"]);
            IPrivilegeDB = Convert.ToInt32(dr["Code Privilege Back-End"]);
            IsLogged = true;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// The same login check, asked again inside a running session (ClassModule.fnLogin).
    /// </summary>
    public class FormLoginSmall : FormLogin2
    {
    }
}
