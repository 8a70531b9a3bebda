/*
 * Wizard step that copies the desktop-shortcut check box into SetupParameters.CreateShortcut each
 * time it changes and advances on Next; if the box is never toggled, CreateShortcut keeps its
 * earlier value.
 */
using System;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Utilities;


namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcShortcut : UcBase
    {
        public UcShortcut()
        {
            InitializeComponent();
        }

        private void chbShortcut_CheckedChanged(object sender, EventArgs e)
        {
            SetupParameters.CreateShortcut = chbShortcut.Checked;
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Only a Button sender moves the wizard forward.
            if (!(sender is System.Windows.Forms.Button))
                return;
            OnMoveLevel(true);
        }

        private void chbIsIFace_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
