/*
 * Base page of the setup wizard, with a title header, a Previous/Cancel/Next bar and events the
 * host uses to change pages. Previous and each page's own Next handler go through OnMoveLevel.
 */
using ZENMEFEN.WebSetup.Definitions;
using System;
using System.Windows.Forms;

namespace ZENMEFEN.WebSetup.UC
{
    public partial class UcBase : UserControl
    {
        #region Properties

        public EnumLevelSetup LevelNextSetup { get; set; }

        public EnumLevelSetup LevelPreviousSetup { get; set; }

        #endregion

        #region Constructor

        public UcBase()
        {
            InitializeComponent();
        }

        #endregion

        public event EventHandler CancelUserControl;

        public event EventHandlerMoveLevel MoveLevel;

        /// <summary>
        /// Sends both stored levels plus the direction, so the handler picks the target. Nothing
        /// happens when there is no subscriber.
        /// </summary>
        public void OnMoveLevel(bool isNext)
        {
            var e = new EventHandlerMoveLevelArg
            {
                LevelNextSetup = LevelNextSetup,
                LevelPreviousSetup = LevelPreviousSetup,
                IsNext = isNext
            };

            MoveLevel?.Invoke(this, e);
        }

        #region Event Handlers

        private void BtnPrev_Click(object sender, EventArgs e)
        {
            OnMoveLevel(false);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Subscribers receive the Cancel button, not this page, as sender.
            CancelUserControl?.Invoke(sender, e);
        }

        #endregion
    }
}
