/*
 * Wraps a text box that holds a date string, with a caption label and a picker image, and raises
 * DateChanging when a postback targets this control. On the first request an empty or invalid text
 * is replaced by today's date from ShDate. On later postbacks Page_Load checks whether the
 * postback target names this control and passes the event argument to RaiseCallbackEvent, which
 * stores the new value and fires the event. The other properties read or write the text box
 * directly.
 */
using Dalnoro.Common;
using System;
using WorkFlows.Tools;

namespace WorkFlows.Web.UC
{
    public class DatePicker : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Label lblCaption;
        protected System.Web.UI.WebControls.TextBox AnotherDate2;
        protected System.Web.UI.WebControls.Image img1;

        /// <summary>
        /// On_DateChanging invokes the event only when at least one handler is subscribed.
        /// </summary>
        public event DatePickerEventHandler DateChanging; public void On_DateChanging(object sender, DatePickerEventArgs e) { if (DateChanging != null) DateChanging(sender, e); }
        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }
        /// <summary>
        /// Kept as a custom attribute on the text box, so it reaches the rendered HTML; the getter
        /// is false when the attribute is absent.
        /// </summary>
        public bool IsNotAutoPostBack
        {
            get
            {
                string retrunValue = AnotherDate2.Attributes["notautopostback"];
                return retrunValue.IsNotNullOrEmpty() && Convert.ToBoolean(retrunValue);
            }

            set
            {
                AnotherDate2.Attributes.Add("notautopostback", value.ToString());
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // IsValid is true for an empty string, so the added non-empty test sends both
                // empty and unparsable text to the current date.
                DateSelect = IsValid && DateSelect != "" ? DateSelect : ShDate.CurrentDateStr();
            }
            else
            {
                // The match is a case-insensitive substring of the postback target, so a target
                // such as "ctl00$Main$dpStart" matches ID "dpStart".
                if (Request["__EVENTTARGET"] != null && Request["__EVENTTARGET"].ToLower().Contains(ID.ToLower()))
                {
                    RaiseCallbackEvent(Request["__EVENTARGUMENT"], Request["__EVENTTARGET"]);
                }
            }
        }
        /// <summary>
        /// An empty string counts as valid; any other text must pass ShDate.IsDateValid.
        /// </summary>
        public bool IsValid { get { return DateSelect == "" || ShDate.IsDateValid(DateSelect); } }
        public string DateSelect
        {
            get { return AnotherDate2.Text; }
            set { AnotherDate2.Text = value; }
        }
        public System.Drawing.Color BackColor
        {
            get { return AnotherDate2.BackColor; }
            set { AnotherDate2.BackColor = value; }
        }
        /// <summary>
        /// Falls back to DateTime.Now whenever the text is not valid.
        /// </summary>
        public DateTime Date { get { return IsValid ? ShDate.StrToDate(DateSelect) : DateTime.Now; } }
        public System.Web.UI.WebControls.TextBox Edit { get { return AnotherDate2; } }
        /// <summary>
        /// Disabling also hides the picker image, so the date cannot be changed through either.
        /// </summary>
        public bool Enabled
        {
            get { return AnotherDate2.Enabled; }
            set
            {
                img1.Visible = value;
                AnotherDate2.Enabled = value;
            }
        }
        public bool IsAutoPostBack
        {
            get { return AnotherDate2.AutoPostBack; }
            set { AnotherDate2.AutoPostBack = value; }
        }
        public void RaiseCallbackEvent(string eventArgument, string eventTarget)
        {
            if (IsValid && DateChanging != null)
            {
                // The new value is the postback argument when one is given, otherwise the current
                // text; Oldvalue is the text before the change.
                DatePickerEventArgs e = new DatePickerEventArgs(AnotherDate2.Text, eventArgument.IsNotNullOrEmpty() ? eventArgument : AnotherDate2.Text, eventTarget);
                // The text box is updated before the handlers run, so they already see the new
                // value through DateSelect.
                AnotherDate2.Text = e.NewValue;
                On_DateChanging(this, e);
            }
        }
    }
    public class DatePickerEventArgs : EventArgs
    {
        public readonly string Oldvalue;
        public readonly string NewValue;
        public readonly string SenderId;
        public DatePickerEventArgs(string oldvalue, string newValue, string senderId)
        {
            Oldvalue = oldvalue;
            NewValue = newValue;
            SenderId = senderId;
        }
    }
}
