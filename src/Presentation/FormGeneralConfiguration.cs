/*
 * Shows each name in sSettings as a grid row, with its value read from the registry when the form
 * is built, and lets the user edit only the value column. Saving writes every row back through
 * ClassModule, stamps UpdateDate, and then runs compareDates so the new values reach the Config
 * row. The form closes with OK only after a save; Fechar or Escape closes it without writing
 * anything.
 */
using System;
using System.Windows.Forms;
using appWelriRa.Architecture;

namespace appWelriRa.Presentation
{
    /// <summary>
    /// General settings: the limits and reference values that ClassModule keeps in the registry and
    /// in the Config row. Saving writes the registry with a new UpdateDate, and compareDates then
    /// carries the newer registry into the Config row (UpdateRecord).
    /// </summary>
    public class FormGeneralConfiguration : Form
    {
        /// <summary>
        /// One ClassModule instance serves the reads in the constructor and the writes and date
        /// comparison in btnSave_Click.
        /// </summary>
        private ClassModule cm = new ClassModule();
        private DataGridView dgvSettings = new DataGridView();
        private Button btnSave = new Button();
        private Button btnClose = new Button();

        // The registry names that compareDates moves between the registry and the Config row, and
        // Path, the folder under which the reports are saved (Path\e-Giga\upload).
        private static readonly string[] sSettings = { "Path",
            "LimitMinimumBurning", "UnityMinimumBurning", "TestLimitOnTheButton", "ReturnTheLeverAdvance",
            "ModeAgroupNoAgroup", "TestLimitOnTheRelay", "TestLimitOnTheCO", "LimitGigValue00mA",
            "LimitGigValue04mA", "LimitGigValue10mA", "LimitGigValue20mA", "LimitGigValueADmA",
            "LimitValueVariation00mA", "LimitValueVariation04mA", "LimitValueVariation10mA",
            "LimitValueVariation20mA", "LimitValueVariationADmA", "TestLimitOnTheSensorsCalibrationGauging",
            "ReferenceTemperatureS1_T000", "ReferenceTemperatureS2_T000", "ReferenceTemperatureS3_T000",
            "ReferenceTemperatureS4_T000", "ReferenceTemperatureS1_T070", "ReferenceTemperatureS2_T070",
            "ReferenceTemperatureS3_T070", "ReferenceTemperatureS4_T070", "ReferenceTemperatureS1_T170",
            "ReferenceTemperatureS2_T170", "ReferenceTemperatureS3_T170", "ReferenceTemperatureS4_T170",
            "ReferenceTemperatureS1_T200", "ReferenceTemperatureS2_T200", "ReferenceTemperatureS3_T200",
            "ReferenceTemperatureS4_T200", "LimitValueTemperatureVariation", "ReferenceValueForTemperature1",
            "ReferenceValueForTemperature2", "ReferenceValueForTemperature3",
            "ReferenceValueForTemperature4", "AdjustedValuesReport"
        };

        public FormGeneralConfiguration()
        {
            Text = "Configuração geral";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(520, 560);
            dgvSettings.SetBounds(12, 12, 496, 495);
            dgvSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Rows come only from the names in sSettings, and users can neither add nor delete
            // them. So every row's first cell always holds a name, which btnSave_Click relies on
            // when it calls ToString on it.
            dgvSettings.AllowUserToAddRows = false;
            dgvSettings.AllowUserToDeleteRows = false;
            dgvSettings.RowHeadersVisible = false;
            dgvSettings.Columns.Add("Setting", "Parâmetro");
            dgvSettings.Columns.Add("Value", "Valor");
            // The name column is read-only because each name is the registry key its value is
            // saved under, and a renamed row would write to a different key.
            dgvSettings.Columns[0].ReadOnly = true;
            dgvSettings.Columns[0].Width = 320;
            dgvSettings.Columns[1].Width = 150;
            btnSave.Text = "Salvar";
            btnSave.SetBounds(328, 520, 85, 28);
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Click += btnSave_Click;
            btnClose.Text = "Fechar";
            btnClose.SetBounds(423, 520, 85, 28);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { dgvSettings, btnSave, btnClose });
            CancelButton = btnClose;
            // Rows follow the order of sSettings, one per name, and show whatever readRegistry
            // returns as the starting value.
            foreach (string sName in sSettings)
                dgvSettings.Rows.Add(sName, cm.readRegistry(sName));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so a value typed just before clicking Salvar is
            // not left out of the save.
            dgvSettings.EndEdit();
            // Every row is written, whether it changed or not. Convert.ToString turns an emptied
            // cell's null value into an empty string instead of throwing.
            foreach (DataGridViewRow row in dgvSettings.Rows)
                cm.saveRegistry(row.Cells[0].Value.ToString(), Convert.ToString(row.Cells[1].Value));
            // UpdateDate is written after all the values and before compareDates. That way the
            // registry carries the newest date when the two sources are compared.
            cm.saveRegistry("UpdateDate", DateTime.Now.ToString());
            cm.compareDates();
            // Setting DialogResult closes the modal form and tells the caller that a save took
            // place.
            DialogResult = DialogResult.OK;
        }
    }
}
