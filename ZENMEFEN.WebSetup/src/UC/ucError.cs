/*
 * Shows the setup error text given to its constructor in a label once the control loads, and exits
 * the whole application when BtnNext is clicked.
 */
using System;
using System.Windows.Forms;

namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcError : UcBase
    {
        readonly string _errorMessage;
        public UcError(string errorMessage)
        {
            InitializeComponent();
            _errorMessage = errorMessage;
        }

        private void UcError_Load(object sender, EventArgs e)
        {
            lblSetupError.Text = _errorMessage;
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
