/*
 * Collects a database server name and port in two public text boxes; the Set Database button only
 * closes the form.
 */
using System;
using System.Windows.Forms;

namespace RazorAdministrationTool
{
    public partial class AddDatabseConfiguration : Form
    {
        public AddDatabseConfiguration()
        {
            InitializeComponent();
            ControlBox = false;
        }

        private void DataBaseSet_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
