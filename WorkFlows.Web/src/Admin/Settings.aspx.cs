using System;
using System.Web.UI.WebControls;
using MD.PersianDateTime;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.SqlDal;

namespace WorkFlows.Web.Admin
{
    public partial class Settings : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Controls are filled only on the first request; on a postback their posted values
            // win, so refilling here would overwrite what the user typed before BtnSave_Click
            // reads it.
            if (!IsPostBack)
            {
                LoadEditor();
                GrdDailyRequest.BindDataSource();
                GrdTimeRequest.BindDataSource();
                lblErr.Visible = false;
                lblErrLogo.Visible = false;
            }
        }

        /// <summary>
        /// Copies the cached parameter file into the form. All three deadline boxes are reset to
        /// "0" first, so only the box for the saved expiry type shows a stored value.
        /// </summary>
        private void LoadEditor()
        {
            Chb_WF_SMor_Duration_Need.Checked = Mc.CurrentParamFile.WF_SMor_Duration_Need;
            // The tolerance is stored as whole minutes and shown as an hour:minute string;
            // BtnSave_Click parses it back with TimeSpan.TryParse and saves TotalMinutes.
            EditTolerance.Text = Mc.CurrentParamFile.WF_Tolerance.ConvertMinutesToHourMinuteString();
            Chb_WFRequestMandeControl.Checked = Mc.CurrentParamFile.WF_MandeControl;
            Chb_EZChangeByManager.Checked = Mc.CurrentParamFile.WF_EzChangeByMgr;
            chbParallelApprove.Checked = Mc.CurrentParamFile.WF_ParallelApprove;
            EditLimitMonthShowDaily.Text = Mc.CurrentParamFile.WF_IoShowMonths.ToString();
            Chb_ShowRemainKardex.Checked = Mc.CurrentParamFile.WF_ShowRemainKardex;
            Chb_OverDurationIsMandatory.Checked = Mc.CurrentParamFile.WF_OverDurationIsMandatory;
            Chb_WFHasMisionTools.Checked = Mc.CurrentParamFile.WF_DutyTools;
            Chb_WFHasMisionTamin.Checked = Mc.CurrentParamFile.WF_DutyTamin;
            Chb_WFHasTimeInMisionDaily.Checked = Mc.CurrentParamFile.WF_HasTimeInMisionDaily;
            EditEzMaxDays.Text = Mc.CurrentParamFile.WF_EzMaxDays.ToString();
            imgLogo.ImageUrl = "~/images/CompanyLogo.jpeg";
            EditInCurrentMonth.Text = "0";
            EditMonthDay.Text = "0";
            EditExpireDay.Text = "0";


            // dr[0] and dr[1] are the first and last dates of the current period, which starts on
            // day Start_Day of the month.
            var dr = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.GetStartAndEndDateOfMonth(Mc.CurrentParamFile.Start_Day, DateTime.Now);

            lblStartDayNumber.Text = " از " + Mc.CurrentParamFile.WF_StartDate.ToPersianDate();

            lblStartDayNumber.ToolTip = string.Format(" روز شروع دوره {0} \n\r {1} - {2}", Mc.CurrentParamFile.Start_Day,
                dr[0].ToPersianDate(true), dr[1].ToPersianDate(true));
            // Only one of the three radio buttons and its matching text box is enabled. An expiry
            // type outside these three cases leaves the radio buttons and boxes as they already
            // were.
            switch ((WFDayExpireTypeEnum) Mc.CurrentParamFile.WF_DayExpireType)
            {
                case WFDayExpireTypeEnum.WF_AgeDeadLine:
                    rbExpireDay.Checked = true;
                    EditExpireDay.Enabled = true;
                    // WF_ExpireLimitDays holds days back for WF_AgeDeadLine but a count of months
                    // for WF_PreMonthDeadLine; the stored type decides how it is read.
                    EditExpireDay.Text = Mc.CurrentParamFile.WF_ExpireLimitDays.ToString();
                    
                    rbInCurrentMonth.Checked = false;
                    rbMonthDay.Checked = false;
                    EditMonthDay.Enabled = false;
                    EditInCurrentMonth.Enabled = false;
                    break;

                case WFDayExpireTypeEnum.WF_CTDeadLine:
                    EditInCurrentMonth.Text = Mc.CurrentParamFile.WF_CTDeadLine.ToString();
                    EditInCurrentMonth.Enabled = true;
                    rbInCurrentMonth.Checked = true;
                    rbExpireDay.Checked = false;
                    rbMonthDay.Checked = false;
                    EditMonthDay.Enabled = false;
                    EditExpireDay.Enabled = false;
                    break;

                case WFDayExpireTypeEnum.WF_PreMonthDeadLine:
                    EditMonthDay.Text = Mc.CurrentParamFile.WF_ExpireLimitDays.ToString();
                    rbMonthDay.Checked = true;
                    EditMonthDay.Enabled = true;
                    rbExpireDay.Checked = false;
                    rbInCurrentMonth.Checked = false;
                    EditExpireDay.Enabled = false;
                    EditInCurrentMonth.Enabled = false;
                    break;
            }

            // A counter title counts as switched on only when it is non-empty, and BtnSave_Click
            // saves an empty title when the box is unchecked, so the checkbox state round-trips
            // through the title text.
            Chb_ResCount1.Checked = !string.IsNullOrEmpty(Mc.CurrentParamFile.WF_MamCntrTitle1);
            Chb_ResCount2.Checked = !string.IsNullOrEmpty(Mc.CurrentParamFile.WF_MamCntrTitle2);
            txt_ResCount1.Text = Mc.CurrentParamFile.WF_MamCntrTitle1;
            txt_ResCount2.Text = Mc.CurrentParamFile.WF_MamCntrTitle2;
        }

        /// <summary>
        /// Each check returns on its first failure with the message in lblErr, so nothing is saved
        /// unless every field passes.
        /// </summary>
        protected void BtnSave_Click(object sender, EventArgs e)
        {
            lblErr.ForeColor = System.Drawing.Color.Red;
            lblErr.Visible = true;
            // Only the field for the chosen expiry type is read; the unused one goes to the
            // database as 0.
            var expday = 0;
            short curday = 0;
            var dtType = WFDayExpireTypeEnum.WF_AgeDeadLine;
            if (rbExpireDay.Checked)
            {
                dtType = WFDayExpireTypeEnum.WF_AgeDeadLine;

                // The mask characters ':', '-' and '_' are stripped before parsing.
                // Empty or non-numeric text is reported like a negative count.
                if (!int.TryParse(EditExpireDay.Text.Replace(":", "").Replace("-", "").Replace("_", ""), out expday) ||
                    expday < 0)
                {
                    lblErr.Text = "تعداد روز صحیح نمی باشد";
                    return;
                }
            }
            else if (rbInCurrentMonth.Checked)

            {
                dtType = WFDayExpireTypeEnum.WF_CTDeadLine;
                // WF_CTDeadLine keeps a day of the current period in the range 0 to 30.
                curday = EditInCurrentMonth.Text.Replace(":", "").Replace("-", "").Replace("_", "").CastShort();

                if (curday < 0 || curday > 30)
                {
                    lblErr.Text = "تعداد مجاز روز اول ماه بین صفر و سی می باشد";
                    return;
                }
            }
            else
            {
                dtType = WFDayExpireTypeEnum.WF_PreMonthDeadLine;
                // WF_PreMonthDeadLine keeps a number of months back in the range 0 to 6. Empty or
                // non-numeric text is reported like an out-of-range count.
                if (!int.TryParse(EditMonthDay.Text.Replace(":", "").Replace("-", "").Replace("_", ""), out expday) ||
                    expday < 0 || expday > 6)
                {
                    lblErr.Text = "تعداد مجاز ماه بین صفر و شش می باشد";
                    return;
                }
            }
            short showMonts;

            if (
                short.TryParse(
                    EditLimitMonthShowDaily.Text.Replace(":", "").Replace("-", "").Replace("_", ""), out showMonts))
            {
                if (showMonts <= 0)
                {
                    lblErr.Text = "محدودیت ماه برای نمایش تردد نادرست می باشد";
                    return;
                }
                // Values up to 32767 parse as a short, so this upper bound is checked separately.
                if (showMonts > 255)
                {
                    lblErr.Text = "سقف محدودیت ماه برای نمایش تردد 255  می باشد";
                    return;
                }
            }
            else
            {
                lblErr.Text = "محدودیت ماه برای نمایش تردد نادرست می باشد";
                return;
            }

            int ezMaxDays;
            if (!Int32.TryParse(EditEzMaxDays.Text.Replace(":", "").Replace("-", "").Replace("_", ""), out ezMaxDays))
            {
                lblErr.Text = "سقف تعداد روزهای قابل درخواست اضافه کاری را صحیح وارد نمایید";
                return;
            }
            if (ezMaxDays < 1)
            {
                lblErr.Text = "حداقل سقف تعداد روزهای قابل درخواست اضافه کاری یک روز می باشد";
                return;
            }
            if (ezMaxDays > 30)
            {
                lblErr.Text = "حداکثر سقف تعداد روزهای قابل درخواست اضافه کاری سی روز می باشد";
                return;
            }
            TimeSpan value;
            // The masked text is read as hours:minutes, so "01:30" gives 90 minutes.
            if (TimeSpan.TryParse(EditTolerance.Text, out value))
            {
                // A result above zero counts as success. The cached parameter file is then
                // reloaded and the form refilled, so the page shows what the database now holds.
                if (WorkFlowsDatabase.Instance.Parmfile.Update(expday, Convert.ToInt32(value.TotalMinutes),
                    Chb_WFRequestMandeControl.Checked, Chb_EZChangeByManager.Checked, dtType, chbParallelApprove.Checked,
                    showMonts, false, false, 0, Chb_ShowRemainKardex.Checked,
                    Chb_OverDurationIsMandatory.Checked, Chb_WFHasMisionTools.Checked,
                    Chb_WFHasMisionTamin.Checked, Chb_WFHasTimeInMisionDaily.Checked,
                    Chb_WF_SMor_Duration_Need.Checked, ezMaxDays,
                    Chb_EZChangeByManager.Checked, curday,
                    Chb_ResCount1.Checked ? txt_ResCount1.Text : string.Empty,
                    Chb_ResCount2.Checked ? txt_ResCount2.Text : string.Empty) > 0)
                {
                    lblErr.Text = string.Empty;
                    lblErr.ForeColor = System.Drawing.Color.Green;
                    lblErr.Text = "با موفقیت ثبت شد";
                    Mc.CurrentParamFile = WorkFlowsDatabase.Instance.Parmfile.GetDataRow();
                    LoadEditor();
                }
            }
            else lblErr.Text = "مقدار تلرانس را صحیح وارد نمایید";

        }

        /// <summary>
        /// The upload is accepted only when the declared content type is JPEG or PNG and the size
        /// is under 102400 bytes (100 KB). The file is always saved as CompanyLogo.jpeg,
        /// overwriting the previous logo even when it is a PNG.
        /// </summary>
        private void SaveImageLogo()
        {
            if (FileUploadControl.HasFile)
            {
                lblErrLogo.Visible = true;
                try
                {
                    if ((FileUploadControl.PostedFile.ContentType == "image/jpeg") ||
                        (FileUploadControl.PostedFile.ContentType == "image/pjpeg")
                        || (FileUploadControl.PostedFile.ContentType == "image/png") ||
                        (FileUploadControl.PostedFile.ContentType == "image/x-png"))
                    {
                        if (FileUploadControl.PostedFile.ContentLength < 102400)
                        {
                            FileUploadControl.SaveAs(Server.MapPath("~/images/") + "CompanyLogo.jpeg");
                            imgLogo.ImageUrl = "~/images/CompanyLogo.jpeg";

                            lblErrLogo.Text = "ارسال فایل انجام شد";
                        }
                        else
                        {
                            lblErrLogo.Text = "حداکثر حجم فایل kb 100 باشد";
                        }
                    }
                    else
                    {
                        lblErrLogo.Text = "عکس jpeg مورد قبول می باشد";
                    }
                }
                catch (Exception ex)
                {
                    lblErrLogo.Text = "ارسال فایل ناموفق انجام شد : " + ex.Message;
                }
            }
        }


        /// <summary>
        /// The daily and time grids share one card table; the flag passed to GetCardLimitetd picks
        /// which kind of limit is listed.
        /// </summary>
        protected void GrdDailyRequest_DataSourceRequested(out System.Data.DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.Cards.GetCardLimitetd(true);
        }

        protected void GrdDailyRequest_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            GrdDailyRequest.EditIndex = -1;
            GrdDailyRequest.BindDataSource();
        }

        protected void GrdDailyRequest_RowEditing(object sender, GridViewEditEventArgs e)
        {
            GrdDailyRequest.EditIndex = e.NewEditIndex;
            GrdDailyRequest.BindDataSource();

        }

        protected void GrdDailyRequest_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // Edit mode is cleared before the values are read so that the rebind at the end shows
            // the row read-only. A blank or non-numeric limit makes Convert.ToInt32 throw.
            GrdDailyRequest.EditIndex = -1;
            var text = GrdDailyRequest.Rows[e.RowIndex].FindControl("EditLimitDay") as TextBox;
            if (text != null)
            {
                var cnt = Convert.ToInt32(text.Text.Replace("_", ""));
                var label = GrdDailyRequest.Rows[e.RowIndex].FindControl("lblCARD_NO") as Label;
                if (label != null)
                {
                    var cardNo = Convert.ToInt32(label.Text);
                    WorkFlowsDatabase.Instance.Cards.UpdateLimitValue(cnt, cardNo);
                }
            }
            GrdDailyRequest.BindDataSource();
        }

        protected void GrdTimeRequest_DataSourceRequested(out System.Data.DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.Cards.GetCardLimitetd(false);
        }

        protected void GrdTimeRequest_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            GrdTimeRequest.EditIndex = -1;
            GrdTimeRequest.BindDataSource();
        }

        protected void GrdTimeRequest_RowEditing(object sender, GridViewEditEventArgs e)
        {
            GrdTimeRequest.EditIndex = e.NewEditIndex;
            GrdTimeRequest.BindDataSource();
        }

        protected void GrdTimeRequest_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            GrdTimeRequest.EditIndex = -1;
            var text = GrdTimeRequest.Rows[e.RowIndex].FindControl("EditLimitTime") as TextBox;
            if (text != null)
            {
                var cnt = Convert.ToInt32(text.Text.Replace("_", ""));
                var label = GrdTimeRequest.Rows[e.RowIndex].FindControl("lblCARD_NO1") as Label;
                if (label != null)
                {
                    var cardNo = Convert.ToInt32(label.Text);
                    WorkFlowsDatabase.Instance.Cards.UpdateLimitValue(cnt, cardNo);
                }
            }
            GrdTimeRequest.BindDataSource();
        }


        protected void GrdTimeRequest_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }

        protected void rbExpireDay_CheckedChanged(object sender, EventArgs e)
        {
            SetEnableArchive();
        }

        protected void rbMonthDay_CheckedChanged(object sender, EventArgs e)
        {
            SetEnableArchive();
        }

        /// <summary>
        /// Switching the expiry type zeroes all three boxes, so a value typed for one type never
        /// carries over to another.
        /// </summary>
        private void SetEnableArchive()
        {
            EditInCurrentMonth.Text = "0";
            EditMonthDay.Text = "0";
            EditExpireDay.Text = "0";
            if (rbExpireDay.Checked)
            {
                EditMonthDay.Enabled = false;
                EditExpireDay.Enabled = true;
                EditInCurrentMonth.Enabled = false;
            }
            else
            {
                if (rbInCurrentMonth.Checked)
                {
                    EditInCurrentMonth.Enabled = true;
                    EditMonthDay.Enabled = false;
                    EditExpireDay.Enabled = false;
                }
                else
                {
                    EditExpireDay.Enabled = false;
                    EditMonthDay.Enabled = true;
                    EditInCurrentMonth.Enabled = false;

                }
            }
        }

        protected void btnUploadLogo_Click(object sender, EventArgs e)
        {
            SaveImageLogo();
        }

        protected void rbInCurrentMonth_CheckedChanged(object sender, EventArgs e)
        {
            SetEnableArchive();

        }

        /// <summary>
        /// Returns the earliest date the chosen expiry type reaches back to. With WF_AgeDeadLine
        /// and 10 days, that is today minus 10 days; unparsable text falls back to 60 days.
        /// </summary>
        private DateTime GetStartDate()
        {
            PersianDateTime dt = PersianDateTime.Now;
            int x;
            int startB = Mc.CurrentParamFile.Start_Day;

            if (rbExpireDay.Checked)
            {
                int dv;
                try
                {
                    x = EditExpireDay.Text.Replace(":", "").Replace("-", "").Replace("_", "").CastInt();
                    dv = -1 * x;
                }
                catch
                {
                    dv = -60;
                }
                dt = PersianDateTime.Now.AddDays(dv);
            }
            else
            {
                if (rbInCurrentMonth.Checked)
                {
                    try
                    {
                        dt = DalnoroDateAndTimeMethods.GetStartAndEndDateOfMonth(startB, PersianDateTime.Now)[0];
                    }
                    catch (Exception e)
                    {

                        throw new Exception("تنظیمات زبان سیستم شما دارای اشکال می باشد(Region And Language)", e);
                    }

                    var i = EditInCurrentMonth.Text.Replace(":", "").Replace("-", "").Replace("_", "").CastShort();
                    // Until day i of the current period has passed, the previous period is still
                    // open, so the start moves back one month.
                    if (((DateTime)dt).AddDays(i) > DateTime.Now) dt = dt.AddMonths(-1);

                }
                else
                {
                    if (rbMonthDay.Checked)
                    {
                        try
                        {
                            var dr = DalnoroDateAndTimeMethods.GetStartAndEndDateOfMonth(startB, PersianDateTime.Now);
                            x = EditMonthDay.Text.Replace(":", "").Replace("-", "").Replace("_", "").CastInt();
                            // The start is the first day of the current period moved back x
                            // months, with the time part dropped.
                            dt = dr[0].AddMonths(-1 * x).Date;
                        }
                        catch (Exception e)
                        {

                            throw new Exception("تنظیمات زبان سیستم شما دارای اشکال می باشد(Region And Language)", e);
                        }
                    }
                }
            }
            return (DateTime)dt;
        }

        protected void Chb_ResCount1_CheckedChanged(object sender, EventArgs e)
        {
            // A default title is filled in only when none is stored yet.
            if (string.IsNullOrEmpty(Mc.CurrentParamFile.WF_MamCntrTitle1))
            {
                txt_ResCount1.Text = "تعداد وعده های غذا";
            }
        }

        protected void Chb_ResCount2_CheckedChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Mc.CurrentParamFile.WF_MamCntrTitle2))
            {
                txt_ResCount2.Text = "مسافت طی شده";
            }
        }
    }
}
