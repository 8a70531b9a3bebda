/*
 * Wizard step choosing between update and delete: the radio choice is stored in
 * SetupParameters.IsDeleteSelected, which also picks the next level, and Next advances.
 */
using System;
using ZENMEFEN.WebSetup.Definitions;


namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcUpdate : UcBase
    {
        public UcUpdate()
        {
            InitializeComponent();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (!(sender is System.Windows.Forms.Button))
                return;
            OnMoveLevel(true);
        }

        private void rdbUpdate_CheckedChanged(object sender, EventArgs e)
        {
            SetupParameters.IsDeleteSelected = rdbDelete.Checked;
            // Delete selected gives level 3; otherwise a Software lock gives 18 and any other lock
            // gives 2. This runs on both check and uncheck of rdbUpdate.
            LevelNextSetup = (EnumLevelSetup)(SetupParameters.IsDeleteSelected ? 3 :
                (SetupParameters.DalnoroLockType == LockTypeEnumeration.Software ? 18 : 2));
        }

        private void UCUpdate_Load(object sender, EventArgs e)
        {
            rdbDelete.Checked = SetupParameters.IsDeleteSelected;
        }
    }
}
