using System;
using System.Windows.Forms;

namespace RalneVio
{
    public partial class ActivateNow : Form
    {
        TLLInterface tlli = new TLLInterface();
        bool LicenseAccepted = false;

        public ActivateNow()
        {
            InitializeComponent();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            string Path = textBoxLicensePath.Text;
            LicenseAccepted = tlli.IsLicenseValid(ref Path);
            labelStatus.Text = LicenseAccepted ? "Licence accepted." : "Licence not valid.";
            if (LicenseAccepted)
            {
                this.Close();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Export goes on to a full export once this window closes, so without an accepted licence
        /// the program ends here.
        /// </summary>
        private void ActivateNow_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!LicenseAccepted)
            {
                Environment.Exit(0);
            }
        }
    }
}
