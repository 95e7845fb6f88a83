/*
 * Edits the user table through a ClassUsers instance that holds the current user and decides
 * between insert and update. Selecting a grid row copies its columns into cu and shows them. Save
 * copies the edit fields back into cu and calls SaveNew when cu.IIdAgent is 0, or ChangeRecord
 * otherwise, then reloads the grid. Remove deletes the current user and reloads. The privilege
 * list must be bound in Load before the first RefreshUsers, because ShowUser selects a privilege
 * by its code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using appWelriRa.Architecture;

namespace appWelriRa.Presentation
{
    /// <summary>
    /// User administration through ClassUsers: lists the users (all or only the active ones), adds,
    /// changes and removes them. An empty password on a change keeps the stored one.
    /// </summary>
    public class FormUsers : Form
    {
        /// <summary>
        /// cu is the form's one record buffer: grid selection, the edit fields and the buttons all
        /// read and write its properties, and IIdAgent 0 marks a user not yet stored.
        /// </summary>
        private ClassUsers cu = new ClassUsers();
        private ClassPrivilege cpv = new ClassPrivilege();
        private DataGridView dgvUsers = new DataGridView();
        private CheckBox chkShowActive = new CheckBox();
        private TextBox txtFullName = new TextBox();
        private TextBox txtLogin = new TextBox();
        private TextBox txtPassword = new TextBox();
        private ComboBox cmbPrivilege = new ComboBox();
        private ComboBox cmbGender = new ComboBox();
        private CheckBox chkActive = new CheckBox();
        private Button btnNew = new Button();
        private Button btnSave = new Button();
        private Button btnRemove = new Button();
        private Button btnClose = new Button();

        public int IIDUser { get; set; }
        public string SLogin { get; set; }
        public string SFullName { get; set; }
        public int IPrivilege { get; set; }
        public bool IsLogged { get; set; }

        public FormUsers()
        {
            Text = "Usuários";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(760, 420);
            dgvUsers.SetBounds(12, 40, 440, 368);
            dgvUsers.ReadOnly = true;
            dgvUsers.AllowUserToAddRows = false;
            dgvUsers.RowHeadersVisible = false;
            dgvUsers.MultiSelect = false;
            dgvUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvUsers.SelectionChanged += dgvUsers_SelectionChanged;
            chkShowActive.Text = "Somente ativos";
            chkShowActive.SetBounds(12, 12, 200, 22);
            chkShowActive.CheckedChanged += (s, e) => RefreshUsers();
            string[] sLabels = { "Nome", "Usuário", "Senha", "Privilégio", "Sexo" };
            Control[] ctls = { txtFullName, txtLogin, txtPassword, cmbPrivilege, cmbGender };
            for (int i = 0; i < ctls.Length; i++)
            {
                Controls.Add(new Label { Text = sLabels[i], Left = 465, Top = 43 + i * 32, Width = 80 });
                ctls[i].SetBounds(550, 40 + i * 32, 198, 23);
                Controls.Add(ctls[i]);
            }
            txtPassword.UseSystemPasswordChar = true;
            cmbPrivilege.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGender.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGender.Items.AddRange(new object[] { "M", "F" });
            chkActive.Text = "Ativo";
            chkActive.SetBounds(550, 200, 198, 22);
            btnNew.Text = "Novo";
            btnSave.Text = "Salvar";
            btnRemove.Text = "Remover";
            btnClose.Text = "Fechar";
            Button[] btns = { btnNew, btnSave, btnRemove, btnClose };
            for (int i = 0; i < btns.Length; i++) btns[i].SetBounds(465 + i * 72, 380, 67, 28);
            btnNew.Click += btnNew_Click;
            btnSave.Click += btnSave_Click;
            btnRemove.Click += btnRemove_Click;
            btnClose.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { dgvUsers, chkShowActive, chkActive, btnNew, btnSave, btnRemove, btnClose });
            CancelButton = btnClose;
            Load += FormUsers_Load;
        }

        private void FormUsers_Load(object sender, EventArgs e)
        {
            // The first column of the privilege table becomes the value and the second the shown
            // text, so SelectedValue holds the privilege code that ShowUser sets and btnSave_Click
            // reads.
            DataTable dtPrivilege = cpv.ViewData().Tables["Privilege"];
            cmbPrivilege.DataSource = dtPrivilege;
            cmbPrivilege.ValueMember = dtPrivilege.Columns[0].ColumnName;
            cmbPrivilege.DisplayMember = dtPrivilege.Columns[1].ColumnName;
            RefreshUsers();
        }

        private void RefreshUsers()
        {
            dgvUsers.DataSource = cu.ViewData(chkShowActive.Checked).Tables["Users"];
            if (dgvUsers.Columns.Contains("Password")) dgvUsers.Columns["Password"].Visible = false;
            // An empty table, for example with "Somente ativos" checked and no active users, puts
            // the form straight into new-user mode instead of showing a row.
            if (dgvUsers.Rows.Count == 0)
            {
                // btnNew_Click never reads sender or e, so null is enough for both.
                btnNew_Click(null, null);
                return;
            }
            cu.DoTheBindings();
            ShowUser();
        }

        private void ShowUser()
        {
            txtFullName.Text = cu.SFullName;
            txtLogin.Text = cu.SLogin;
            // The stored password is never shown; the box is always cleared, so leaving it empty
            // is what a save then sends.
            txtPassword.Text = "";
            cmbPrivilege.SelectedValue = cu.IPrivilege;
            cmbGender.Text = cu.SGender;
            chkActive.Checked = cu.BActive;
        }

        private void dgvUsers_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null while the grid has no rows.
            if (dgvUsers.CurrentRow == null) return;
            DataRowView drv = (DataRowView)dgvUsers.CurrentRow.DataBoundItem;
            // The column names must match the table from cu.ViewData exactly: an unknown name
            // throws ArgumentException, and a DBNull in IDAgent or Active makes the conversion
            // throw.
            cu.IIdAgent = Convert.ToInt32(drv["IDAgent"]);
            cu.SFullName = drv["Full Name"].ToString();
            cu.SLogin = drv["Login"].ToString();
            cu.IPrivilege = Convert.ToInt32(drv["Code Privilege Front-End"]);
            cu.SGender = drv["Gender"].ToString();
            cu.BActive = Convert.ToBoolean(drv["Active"]);
            ShowUser();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            dgvUsers.ClearSelection();
            // IIdAgent 0 makes the next save an insert. Privilege and gender keep whatever was
            // last shown, while active defaults to checked.
            cu.IIdAgent = 0;
            txtFullName.Text = txtLogin.Text = txtPassword.Text = "";
            chkActive.Checked = true;
            txtFullName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            cu.SFullName = txtFullName.Text.Trim();
            cu.SLogin = txtLogin.Text.Trim();
            cu.SPassword = txtPassword.Text;
            // With no privilege selected, SelectedValue is null and Convert.ToInt32 gives 0.
            cu.IPrivilege = Convert.ToInt32(cmbPrivilege.SelectedValue);
            cu.SGender = cmbGender.Text;
            cu.BActive = chkActive.Checked;
            if (cu.IIdAgent == 0)
            {
                // The registration date is set only on insert; a change keeps the stored one.
                cu.DDateRegistration = DateTime.Now;
                cu.SaveNew();
            }
            else
                cu.ChangeRecord();
            RefreshUsers();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // In new-user mode no record is current, so nothing is removed.
            if (cu.IIdAgent == 0) return;
            cu.RemoveRecord();
            RefreshUsers();
        }
    }
}
