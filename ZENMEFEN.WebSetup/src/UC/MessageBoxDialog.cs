/*
 * Lays out a right-to-left message dialog whose text, icon, visible buttons and focused button are
 * chosen through properties. Setting DialogButtons hides every button except the ones for that
 * choice. It then passes them to SetButtonLocation, which spaces them evenly across the bottom
 * group box and records them left to right in VisibleButtons. DialogDefaultButton reads
 * VisibleButtons to pick the focused control, so it only takes effect when set after
 * DialogButtons. Each button carries its own DialogResult, which ends the modal ShowDialog call.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZENMEFEN.WebSetup.UC
{
    internal partial class MessageBoxDialog : Form
    {
        #region Variable
        /// <summary>
        /// Holds the last assigned button set. Until DialogButtons is assigned, the seven buttons
        /// stay visible or hidden as the designer built them.
        /// </summary>
        private MessageBoxButtons _DialogButtons;
        private MessageBoxDefaultButton _DialogDefaultButton = MessageBoxDefaultButton.Button1;
        private MessageBoxIcon _DialogIcon = MessageBoxIcon.Asterisk;

        /// <summary>
        /// Shown buttons in left-to-right placement order, at most three. Unused slots stay null,
        /// for example slot 2 after OKCancel, so the default-button setter must check for null.
        /// </summary>
        private readonly Button[] VisibleButtons = new Button[3];

        /// <summary>
        /// Vertical position inside Pan_Buttons that every button placed by SetButtonLocation
        /// receives.
        /// </summary>
        private int ButtonY = 13;
        #endregion Variable

        #region Constructor
        public MessageBoxDialog()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Properties
        public MessageBoxDefaultButton DialogDefaultButton
        {
            get
            {
                return _DialogDefaultButton;
            }
            // Button1, Button2 and Button3 focus slots 0, 1 and 2 of VisibleButtons, and a null
            // slot leaves focus unchanged, so Button3 with OKCancel does nothing. Slot 0 is the
            // leftmost button, for example No for YesNo, and any other value falls back to it.
            set
            {
                _DialogDefaultButton = value;
                switch (value)
                {
                    case MessageBoxDefaultButton.Button1:
                        {
                            if (VisibleButtons[0] != null)
                            {
                                ActiveControl = VisibleButtons[0];
                            }
                            break;
                        }
                    case MessageBoxDefaultButton.Button2:
                        {
                            if (VisibleButtons[1] != null)
                            {
                                ActiveControl = VisibleButtons[1];
                            }
                            break;
                        }
                    case MessageBoxDefaultButton.Button3:
                        {
                            if (VisibleButtons[2] != null)
                            {
                                ActiveControl = VisibleButtons[2];
                            }
                            break;
                        }
                    default:
                        {
                            if (VisibleButtons[0] != null)
                            {
                                ActiveControl = VisibleButtons[0];
                            }
                            break;
                        }
                }
            }
        }
        public MessageBoxIcon DialogIcon
        {
            get
            {
                return _DialogIcon;
            }
            // MessageBoxIcon names share values, so Asterisk lands on Information, Hand and Stop
            // on Error, and Exclamation on Warning. The field's Asterisk initializer loads no
            // image, so Img_Main stays empty until this setter runs. Values outside the enum show
            // Information.
            set
            {

                _DialogIcon = value;
                switch (value)
                {
                    case MessageBoxIcon.None:
                        {
                            Img_Main.Image = null;
                            break;
                        }
                    case MessageBoxIcon.Error:
                        {
                            Img_Main.Image = SystemIcons.Error.ToBitmap();
                            break;
                        }
                    case MessageBoxIcon.Question:
                        {
                            Img_Main.Image = SystemIcons.Question.ToBitmap();
                            break;
                        }
                    case MessageBoxIcon.Warning:
                        {
                            Img_Main.Image = SystemIcons.Warning.ToBitmap();
                            break;
                        }
                    case MessageBoxIcon.Information:
                        {
                            Img_Main.Image = SystemIcons.Information.ToBitmap();
                            break;
                        }
                    default:
                        {
                            Img_Main.Image = SystemIcons.Information.ToBitmap();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Goes straight to Lbl_Message, which shows ampersands literally and cuts overlong text
        /// with an ellipsis instead of growing the dialog.
        /// </summary>
        public string DialogMessage
        {
            get
            {
                return Lbl_Message.Text;
            }

            set
            {
                Lbl_Message.Text = value;
            }
        }
        public MessageBoxButtons DialogButtons
        {
            get
            {
                return _DialogButtons;
            }
            // Slots are cleared first so that buttons recorded for an earlier value are not
            // focused later. Each of the seven buttons has its visibility set, so a button shown
            // for a previous value is hidden again.
            set
            {
                _DialogButtons = value;
                VisibleButtons[0] = null;
                VisibleButtons[1] = null;
                VisibleButtons[2] = null;

                Btn_Abort.Visible = value == MessageBoxButtons.AbortRetryIgnore;
                Btn_Cancel.Visible = value == MessageBoxButtons.OKCancel || value == MessageBoxButtons.RetryCancel || value == MessageBoxButtons.YesNoCancel;
                Btn_Ignore.Visible = value == MessageBoxButtons.AbortRetryIgnore;
                Btn_No.Visible = value == MessageBoxButtons.YesNo || value == MessageBoxButtons.YesNoCancel;
                Btn_OK.Visible = value == MessageBoxButtons.OKCancel || value == MessageBoxButtons.OK;
                Btn_Retry.Visible = value == MessageBoxButtons.AbortRetryIgnore || value == MessageBoxButtons.RetryCancel;
                Btn_Yes.Visible = value == MessageBoxButtons.YesNoCancel || value == MessageBoxButtons.YesNo;
                switch (value)
                {
                    // AbortRetryIgnore sets neither AcceptButton nor CancelButton, so Enter and
                    // Escape are not mapped to any of its three buttons through these properties.
                    case MessageBoxButtons.AbortRetryIgnore:
                        {
                            SetButtonLocation(ButtonY, Btn_Abort, Btn_Retry, Btn_Ignore);
                            break;
                        }
                    case MessageBoxButtons.OK:
                        {
                            SetButtonLocation(ButtonY, Btn_OK, null, null);
                            AcceptButton = Btn_OK;
                            break;
                        }
                    case MessageBoxButtons.OKCancel:
                        {
                            SetButtonLocation(ButtonY, Btn_Cancel, Btn_OK, null);
                            AcceptButton = Btn_OK;
                            CancelButton = Btn_Cancel;
                            break;
                        }
                    case MessageBoxButtons.RetryCancel:
                        {
                            SetButtonLocation(ButtonY, Btn_Cancel, Btn_Retry, null);
                            AcceptButton = Btn_Retry;
                            CancelButton = Btn_Cancel;
                            break;
                        }
                    case MessageBoxButtons.YesNo:
                        {
                            SetButtonLocation(ButtonY, Btn_No, Btn_Yes, null);
                            AcceptButton = Btn_Yes;
                            CancelButton = Btn_No;
                            break;
                        }
                    case MessageBoxButtons.YesNoCancel:
                        {
                            SetButtonLocation(ButtonY, Btn_Cancel, Btn_No, Btn_Yes);
                            AcceptButton = Btn_Yes;
                            CancelButton = Btn_Cancel;
                            break;
                        }
                }
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Centers each non-null button on one of btnCount equal divisions of the panel's client
        /// width, in argument order. Each button goes into the next VisibleButtons slot with
        /// TabIndex 1, 2 or 3. Example with w = 360 and two 71-wide buttons: d = 120, so the
        /// centers fall at 120 and 240 and the left edges at 120 - 35 = 85 and 205. Null buttons
        /// are skipped without using a slot; with no buttons, d = w and nothing is placed.
        /// </summary>
        private void SetButtonLocation(int y, Button leftBtn, Button middleBtn, Button rightBtn)
        {
            int w = Pan_Buttons.ClientRectangle.Width;
            int btnCount = (leftBtn != null ? 1 : 0) + (middleBtn != null ? 1 : 0) + (rightBtn != null ? 1 : 0);
            int d = w / (btnCount + 1);
            int j = 0;
            if (leftBtn != null)
            {
                j++;
                leftBtn.Location = new Point(d * j - leftBtn.Width / 2, y);
                VisibleButtons[j - 1] = leftBtn;
                VisibleButtons[j - 1].TabIndex = j;

            }
            if (middleBtn != null)
            {
                j++;
                middleBtn.Location = new Point(d * j - middleBtn.Width / 2, y);
                VisibleButtons[j - 1] = middleBtn;
                VisibleButtons[j - 1].TabIndex = j;
            }
            if (rightBtn != null)
            {
                j++;
                rightBtn.Location = new Point(d * j - rightBtn.Width / 2, y);
                VisibleButtons[j - 1] = rightBtn;
                VisibleButtons[j - 1].TabIndex = j;
            }

        }       
        #endregion Methods

        #region Events
        /// <summary>
        /// Escape closes the form without setting a DialogResult of its own.
        /// </summary>
        private void TMessageBoxDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        #endregion Events
    }
}
