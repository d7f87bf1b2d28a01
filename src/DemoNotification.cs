using System;
using System.Windows.Forms;

namespace RalneVio
{
    public partial class DemoNotification : Form
    {
        /// <summary>
        /// False only when "Activate Now" closed the notice; closing it any other way continues the
        /// demo.
        /// </summary>
        public bool Demo { get; private set; }

        public DemoNotification()
        {
            InitializeComponent();
            Demo = true;
        }

        private void btnContinueDemo_Click(object sender, EventArgs e)
        {
            Demo = true;
            this.Close();
        }

        private void btnActivateNow_Click(object sender, EventArgs e)
        {
            Demo = false;
            this.Close();
        }
    }
}
