using System;
using System.Windows.Forms;

namespace RazorAdministrationTool
{
    public partial class DatabaseLogin : Form
    {
        public DatabaseLogin()
        {
            InitializeComponent();
            // The caller reads the public password box after the dialog closes.
            ControlBox = false;
        }

        private void DatabaseLoginSet_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
