/*
 * Builds the About dialog entirely in code. It has a bold title label, a version label filled from
 * CalcGlobals.QCALCVERSION, and an OK button whose click closes the form. The dialog has a fixed
 * border with no minimize or maximize box and opens centred on its parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuickCalculator
{
    public class About : Form
    {
        private Label lblName;
        private Label lblVersion;
        private Button btnOK;

        // Constructor
        public About()
        {
            // "About" is the key under which Application.OpenForms finds this window.
            this.Name = "About";
            this.Text = "About QuickCalculator";
            this.ClientSize = new Size(280, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;

            lblName = new Label();
            lblName.Name = "lblName";
            lblName.Text = "QuickCalculator";
            // The title reuses the form's own font family at 12 points, bold.
            lblName.Font = new Font(this.Font.FontFamily, 12f, FontStyle.Bold);
            lblName.SetBounds(12, 12, 256, 24);

            lblVersion = new Label();
            lblVersion.Name = "lblVersion";
            lblVersion.Text = "Version " + CalculationE.CalcGlobals.QCALCVERSION;
            lblVersion.SetBounds(12, 44, 256, 20);

            btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.SetBounds(193, 85, 75, 23);
            btnOK.Click += new EventHandler(btnOK_Click);

            // Making OK the AcceptButton lets Enter close the dialog as well.
            this.AcceptButton = btnOK;
            this.Controls.Add(lblName);
            this.Controls.Add(lblVersion);
            this.Controls.Add(btnOK);
        }

        // Close window
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
