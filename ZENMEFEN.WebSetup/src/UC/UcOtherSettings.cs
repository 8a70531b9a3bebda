/*
 * Shows settings that depend on the application being installed: an HTTP/HTTPS choice for
 * WebDalnoro and WebWorkflow, and two checkboxes for every other application. Load hides all three
 * groups, then reveals the ones for the current application and restores earlier choices from
 * SetupParameters; BtnNext_Click writes the shown choices back. The non-corporate sections
 * checkbox starts disabled and becomes editable only after a fixed Alt key sequence. ProcessCmdKey
 * feeds keys into a KeyPressTracker, which raises KeySequencePressed when that sequence matches.
 */
using System;
using System.Windows.Forms;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Utilities;

namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcOtherSettings : UcBase
    {
        private readonly KeyPressTracker _tracker;
        /// <summary>
        /// The two applications store ConnectionType in different forms, a bare scheme for Dalnoro
        /// and a scheme followed by :// for Workflow, so Load compares the stored value against the
        /// constant that matches the application.
        /// </summary>
        public const string DalnoroConnectionTypeHttp = "http";
        public const string DalnoroConnectionTypeHttps = "https";
        public const string WorkflowConnectionTypeHttp = "http://";
        public const string WorkflowConnectionTypeHttps = "https://";

        public UcOtherSettings()
        {
            InitializeComponent();
            // Created with 6, the same count as the keys in the pattern registered below; each key
            // in that pattern is Alt plus a letter.
            _tracker = new KeyPressTracker(6);
            _tracker.RegisterKeyPattern(new[] { Keys.N | Keys.Alt, Keys.O | Keys.Alt, Keys.C | Keys.Alt, Keys.O | Keys.Alt, Keys.R | Keys.Alt, Keys.P | Keys.Alt }); 
             _tracker.KeySequencePressed += new KeySequencesPressesEventArgs(_tracker_KeySequencePressed);
        }

        /// <summary>
        /// Runs when the registered sequence is completed, and re-enables the checkbox that Load
        /// disables in the default case.
        /// </summary>
        void _tracker_KeySequencePressed(Keys[] keySequence)
        {
            chkNonCorpSection.Enabled = true;
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            switch (SetupParameters.CurrentInstallingApplication)
            {
                case SupportedAppsEnumeration.WebDalnoro:
                    SetupParameters.ConnectionType = rbConnectionTypeHttp.Checked ? DalnoroConnectionTypeHttp : DalnoroConnectionTypeHttps;
                    break;
                case SupportedAppsEnumeration.WebWorkflow:
                    SetupParameters.ConnectionType = rbConnectionTypeHttp.Checked ? WorkflowConnectionTypeHttp : WorkflowConnectionTypeHttps;
                    break;
                default:
                    // Only the default branch stores the checkboxes, and it leaves ConnectionType
                    // untouched; the web branches store only ConnectionType.
                    SetupParameters.NoneCorpSectionsExists = chkNonCorpSection.Checked;
                    SetupParameters.RebuildIndex = chkRebuildIndex.Checked;
                    break;

            }

            if (sender is Button)
                OnMoveLevel(true);
        }

        private void UCSelectIPPort_Load(object sender, EventArgs e)
        {
            chkNonCorpSection.Visible = false;
            chkRebuildIndex.Visible = false;
            gpConnectionType.Visible = false;
            switch (SetupParameters.CurrentInstallingApplication)
            {
                case SupportedAppsEnumeration.WebDalnoro:
                    gpConnectionType.Visible = true;
                    // HTTP is checked by default in the designer, so only a stored HTTPS value
                    // needs to change the radio buttons.
                    if (!string.IsNullOrEmpty(SetupParameters.ConnectionType) && SetupParameters.ConnectionType == DalnoroConnectionTypeHttps)
                        rbConnectionTypeHttps.Checked = true;
                    break;
                case SupportedAppsEnumeration.WebWorkflow:
                    gpConnectionType.Visible = true;
                    if (!string.IsNullOrEmpty(SetupParameters.ConnectionType) && SetupParameters.ConnectionType == WorkflowConnectionTypeHttps)
                        rbConnectionTypeHttps.Checked = true;
                    break;
                default:
                    chkNonCorpSection.Visible = true;
                    chkRebuildIndex.Visible = true;
                    chkNonCorpSection.Enabled = false;
                    chkNonCorpSection.Checked = SetupParameters.NoneCorpSectionsExists;
                    chkRebuildIndex.Checked = SetupParameters.RebuildIndex;
                    // For OnlyInstall the rebuild option is hidden, but BtnNext_Click still stores
                    // the checked state restored from SetupParameters.
                    if(SetupParameters.SetupType == SetupTypeEnumeration.OnlyInstall)
                    {
                        chkRebuildIndex.Visible = false;
                    }
                    break;

            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys that go through command-key processing reach the tracker before the base class
            // handles them, and the base result is returned unchanged.
            _tracker.TraceKey(keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
