/*
 * Shows the about dialog with the program's assembly version and closes it when OK is clicked.
 */
using System;
using System.Windows.Forms;

namespace DailyNote
{
    public partial class about : Form
    {
        public about()
        {
            InitializeComponent();
            labelVersion.Text = "版本 " + typeof(about).Assembly.GetName().Version.ToString();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
