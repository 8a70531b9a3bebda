/*
 * Lets a user pick a start and end date inside an existing request's range and accept it. Changing
 * either picker runs SetDuration, which refills the duration box with an inclusive day count and
 * pulls a reversed end date back to the start. SetEnable locks the form and shows stored values
 * when a parallel-approval record exists for the current request and user. AcceptRequest checks
 * the dates again and then passes an AcceptFields to On_CancelUserControl.
 */
using System;
using System.Globalization;
using System.Web.UI;
using WorkFlows.SqlDal;
using WorkFlows.Tools;

namespace WorkFlows.Web.Employee.UC
{
    public class Accept : BaseUCRequest
    {
        protected System.Web.UI.WebControls.Label lblTitle;
        protected WorkFlows.Web.UC.DatePicker EditSDate;
        protected WorkFlows.Web.UC.DatePicker EditEDate;
        protected System.Web.UI.WebControls.TextBox EditDuration;
        protected System.Web.UI.WebControls.Button btnAccept;
        protected System.Web.UI.WebControls.Label lblerror;

        #region Properties

        /// <summary>
        /// The date properties read and write the pickers' text form. AcceptRequest converts them
        /// to DateTime with ShDate.StrToDate.
        /// </summary>
        public string FDate
        {
            set { EditSDate.DateSelect = value; }
            get { return EditSDate.DateSelect; }
        }

        public string ToDate
        {
            set { EditEDate.DateSelect = value; }
            get { return EditEDate.DateSelect; }
        }

        public string Duration
        {
            set { EditDuration.Text = value; }
            get { return EditDuration.Text; }
        }

        public string Title
        {
            set { lblTitle.Text = value; }
            get { return lblTitle.Text; }
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                lblerror.Text = "";
            }

            // The handlers are attached on every request, postbacks included, because
            // subscriptions made in code are not kept between requests.
            EditSDate.DateChanging += EditSDate_DateChanging;
            EditEDate.DateChanging += EditEDate_DateChanging;
        }

        #endregion

        #region Methods

        private void EditEDate_DateChanging(object sender, EventArgs e)
        {
            SetDuration();
        }


        /// <summary>
        /// Clears any earlier error first, so AcceptRequest can treat a non-empty lblerror as a
        /// failed check.
        /// </summary>
        private void SetDuration()
        {
            lblerror.Text = "";

            if (EditSDate.Date <= EditEDate.Date)
            {
                // Both ends count: a start on the 1st and an end on the 3rd differ by 2 days, plus
                // 1 gives 3.
                EditDuration.Text = (EditEDate.Date.Subtract(EditSDate.Date).Days + 1).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                // If the start is after the end and the end picker is valid, the end is set to the
                // start, an error is shown and the duration becomes 1. Otherwise the duration is 0
                // and no error is set.
                if (EditEDate.IsValid)
                {
                    EditEDate.DateSelect = EditSDate.DateSelect;
                    lblerror.Text = "زمان پایان نمیتواند کوچکتر از زمان شروع میباشد ";
                    EditDuration.Text = "1";
                }
                else
                {
                    EditDuration.Text = "0";
                }
            }
        }

        private void EditSDate_DateChanging(object sender, EventArgs e)
        {
            SetDuration();
        }

        /// <summary>
        /// Looks up a parallel-approval row for the current request and the user's EmpNo. If a row
        /// is found, the inputs are made read-only and the button is hidden; otherwise they are
        /// enabled again.
        /// </summary>
        public void SetEnable()
        {
            var dr = WorkFlowsDatabase.Instance.RequestParallelApproval.Get(CurrentRequest.RequestId, MC.UserData.EmpNo);
            if (dr != null)
            {
                EditDuration.Enabled = false;
                EditSDate.Enabled = false;
                EditEDate.Enabled = false;
                btnAccept.Visible = false;
                
                if (dr["Duration"] is DBNull == false && dr["Duration"] != null)
                {
                    EditDuration.Text = dr["Duration"].ToString();
                }
                if (dr["StartDate"] is DBNull == false && dr["StartDate"] != null)
                {
                    EditSDate.DateSelect = ShDate.DateToStr(Convert.ToDateTime(dr["StartDate"]), true);
                    // The stored duration counts both ends, as SetDuration does, so a stored
                    // duration of 3 from the 1st shows the 3rd.
                    if (dr["Duration"] is DBNull == false && dr["Duration"] != null)
                        EditEDate.DateSelect = ShDate.DateToStr(Convert.ToDateTime(dr["StartDate"]).AddDays(Convert.ToInt32(dr["Duration"]) - 1), true);
                }
            }
            else
            {
                EditDuration.Enabled = true;
                EditSDate.Enabled = true;
                EditEDate.Enabled = true;
                btnAccept.Visible = true;
            }
        }
        #endregion

        protected void btnAccept_Click(object sender, EventArgs e)
        {
            AcceptRequest(e);
        }

        /// <summary>
        /// Can be called from outside as well as from the button. Nothing is raised if SetDuration
        /// sets an error, if the chosen range leaves the request's dates, or if the request has no
        /// EndDate.
        /// </summary>
        public void AcceptRequest(EventArgs e)
        {
            SetDuration();
            if (!string.IsNullOrEmpty(lblerror.Text)) { return; };
            if (CurrentRequest.EndDate != null)
            {
                //بازه انتخابی باید در بازه درخواست باشد
                if (CurrentRequest.StartDate > EditSDate.Date || CurrentRequest.EndDate.Value < EditEDate.Date)
                {
                    lblerror.Text = "بازه انتخابی باید از " + ShDate.DateToStr(CurrentRequest.StartDate) + " تا " + ShDate.DateToStr(CurrentRequest.EndDate.Value) + " باشد.";
                    return;
                }
                lblerror.Text = "";

                // Duration is not copied, because AcceptFields derives it from the two dates with
                // the same inclusive count.
                var fields = new AcceptFields()
                {
                    FDate = ShDate.StrToDate(FDate),
                    ToDate = ShDate.StrToDate(ToDate),
                    Title = Title
                };

                On_CancelUserControl(fields, e);
            }
        }
    }
}
