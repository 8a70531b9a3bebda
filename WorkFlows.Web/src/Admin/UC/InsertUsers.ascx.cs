/*
 * Lets an admin list, search, create, edit and delete user accounts through a grid and an editor
 * panel that share one form. The editor has two modes. In new-user mode, BtnOk.CommandArgument is
 * empty and the username can be edited. In edit mode, set when a grid row is selected, both BtnOk
 * and BtnDelete carry that row's UserId. ResetEditor and FillEditor switch between the modes.
 * After every successful save or delete, the grid is rebound and the editor returns to new-user
 * mode.
 */
using System;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Tools;
using WorkFlows.SqlDal;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.Web.Admin.UC
{
	public class InsertUsers : BaseUCRequest
	{
		protected HtmlTableRow Tr_Insert;
		protected TextBox Edit_Username;
		protected HtmlTableRow trChangePass;
		protected CheckBox Chb_IsChangePass;
		protected TextBox Edit_Password;
		protected TextBox Edit_Password0;
		protected WorkFlows.Web.UC.DatePicker Edit_ExpireDate;
		protected Button BtnDelete;
		protected Button BtnNew;
		protected Button BtnOk;
		protected CompareValidator CompareValidator1;
		protected Label lblConfirm;
		protected TextBox EditUsername;
		protected ImageButton BtnSearchUsers;
		protected WorkFlows.Tools.Component.GridViewEx GrdUsers;

		/// <summary>
		/// On the first request only, the editor starts in new-user mode, the grid is bound and row
		/// 0 is highlighted. Later postbacks keep what the user has entered.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				ResetEditor();
				GrdUsers.BindDataSource();
				GrdUsers.SelectedIndex = 0;
			}

		}

		/// <summary>
		/// Runs whenever the grid binds. It always returns the full user table, and this method
		/// does not narrow it by the search text.
		/// </summary>
		protected void GrdUsers_DataSourceRequested(out DataTable dataSource)
		{
			dataSource = WorkFlowsDatabase.Instance.Users.GetUsers();
		}

		protected void BtnSearchManager_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// An empty search box gives an empty filter, which clears any earlier search when the
			// grid rebinds. Otherwise the Username column is matched with "like" through the
			// Farsi-alternates helper.
			var filterExpression = string.IsNullOrEmpty(EditUsername.Text) ? "" : $"({UtilitiesTools.GetFarsiAlternatesFiletr(EditUsername.Text, "like", "Username", typeof(string))} )";
			GrdUsers.FilterExpression = filterExpression;
			// The same filter is also stored in the grid's attributes, so it travels with the
			// control and not only in the FilterExpression property.
			GrdUsers.Attributes["FilterExpression"] = filterExpression;
			GrdUsers.BindDataSource();
		}

		protected void BtnOk_Click(object sender, EventArgs e)
		{
			if (Validated())
			{
				try
				{
					bool res = false;
					// Users.Update hashes the password (ToSha512) itself, the same way the login
					// check does, so the text goes to it as it stands.
					var password = Edit_Password.Text;

					// An empty argument means new-user mode, as set by ResetEditor. Any other
					// value is the UserId placed there by GrdUsers_SelectedIndexChanged.
					if (string.IsNullOrEmpty(BtnOk.CommandArgument))
					{
						res = WorkFlowsDatabase.Instance.Users.Insert(Edit_Username.Text, password, Edit_ExpireDate.Date);
						// The log entry is written as soon as the call returns, whether res is
						// true or false.
						WorkFlowsDatabase.Instance.Log.Insert("Users.Insert", Page.Request.Url.LocalPath, MC.UserData.EmpNo, "WF_InsertUsers");
					}
					else
					{
						// Guid.Parse throws on malformed text. The catch below turns that into the
						// failure alert.
						var userId = System.Guid.Parse(BtnOk.CommandArgument);
						res = WorkFlowsDatabase.Instance.Users.Update(userId, Edit_Username.Text, password, Edit_ExpireDate.Date);
						WorkFlowsDatabase.Instance.Log.Insert("Users.Update", Page.Request.Url.LocalPath, MC.UserData.EmpNo, "WF_UpdateUsers");
					}

					// A false result shows no alert and leaves the editor and grid as they are.
					if (res)
					{
						ShowAlert("با موفقیت ثبت شد!");
						GrdUsers.BindDataSource();
						ResetEditor();
					}

				}
				catch
				{
					ShowAlert("ثبت نشد!");
				}
			}
		}

		/// <summary>
		/// Checks username, then expiry date, then password, and stops at the first that fails.
		/// Only that one message is written to lblConfirm.
		/// </summary>
		private bool Validated()
		{

			bool result = true;

			if (Edit_Username.Text == "")
			{
				lblConfirm.Text = "لطفا نام کاربری را وارد نمایید";
				result = false;
			}
			else if (!Edit_ExpireDate.IsValid)
			{
				lblConfirm.Text = "لطفا تاریخ انقضا را وارد نمایید";
				result = false;
			}
			else if (Edit_Password.Text == "")
			{
				lblConfirm.Text = "لطفا رمز عبور را وارد نمایید";
				result = false;
			}
			return result;
		}

		protected void GrdUsers_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Indexing Values by name requires the grid's data keys to include UserId, Password,
			// ExpireDate and Username. If one is missing, its value is null and ToString throws.
			if (GrdUsers.SelectedDataKey != null && GrdUsers.SelectedDataKey.Values != null)
			{
				BtnOk.CommandArgument = GrdUsers.SelectedDataKey.Values["UserId"].ToString();
				BtnDelete.CommandArgument = GrdUsers.SelectedDataKey.Values["UserId"].ToString();
			}
			BtnDelete.Visible = true;

			FillEditor();
		}

		/// <summary>
		/// Switches to edit mode. The username is locked, and the password boxes stay disabled
		/// until the change-password checkbox, now shown unchecked, is ticked.
		/// </summary>
		private void FillEditor()
		{
			if (GrdUsers.SelectedDataKey != null && GrdUsers.SelectedDataKey.Values != null)
			{
				Edit_Password.Text = GrdUsers.SelectedDataKey.Values["Password"].ToString();
				Edit_Password0.Text = Edit_Password.Text;
				DateTime expireDate = Convert.ToDateTime(GrdUsers.SelectedDataKey.Values["ExpireDate"]);
				Edit_ExpireDate.DateSelect = Tools.ShDate.DateToStr(expireDate, true);
				Edit_Username.Text = GrdUsers.SelectedDataKey.Values["Username"].ToString();
			}
			Edit_Username.Enabled = false;
			Chb_IsChangePass.Checked = false;
			trChangePass.Visible = true;
			SetPasswordControl(false);
		}

		protected void BtnNew_Click(object sender, EventArgs e)
		{
			ResetEditor();
		}

		/// <summary>
		/// Returns to new-user mode with empty fields, the current date as the expiry, and no
		/// selected id, so the next save inserts.
		/// </summary>
		private void ResetEditor()
		{
			Edit_Username.Text = "";
			Edit_Password.Text = "";
			Edit_Password0.Text = "";
			Edit_ExpireDate.DateSelect = ShDate.CurrentDateStr();
			BtnOk.CommandArgument = string.Empty;
			BtnDelete.CommandArgument = string.Empty;
			BtnDelete.Visible = false;

			// These are disabled here, but SetPasswordControl(true) at the end enables them again.
			// The checkbox is checked and its row hidden, so a new user always gets a password.
			Edit_Password.Enabled = false;
			Edit_Password0.Enabled = false;
			Chb_IsChangePass.Checked = true;
			Edit_Username.Enabled = true;
			trChangePass.Visible = false;
			SetPasswordControl(true);
		}

		protected void Chb_IsChangePass_CheckedChanged(object sender, EventArgs e)
		{
			SetPasswordControl(Chb_IsChangePass.Checked);
		}

		private void SetPasswordControl(bool isEnabled)
		{
			Edit_Password.Enabled = isEnabled;
			Edit_Password0.Enabled = isEnabled;
		}

		/// <summary>
		/// Cells 2 and 3 must hold integer dates. Convert.ToInt32 throws on any non-numeric text,
		/// such as an empty cell.
		/// </summary>
		protected void GrdUsers_RowDataBound(object sender, GridViewRowEventArgs e)
		{
			if (e.Row.RowType == DataControlRowType.DataRow)
			{
				e.Row.Cells[2].Text = Convert.ToInt32(e.Row.Cells[2].Text).ToPersianDateFormat();
				e.Row.Cells[3].Text = Convert.ToInt32(e.Row.Cells[3].Text).ToPersianDateFormat();
			}
		}

		protected void BtnDelete_Click(object sender, EventArgs e)
		{
			bool res = false;
			// With no selected id, no database call is made: res stays false and the failure alert
			// is shown.
			if (!string.IsNullOrEmpty(BtnDelete.CommandArgument))
				res = WorkFlowsDatabase.Instance.Users.Delete(System.Guid.Parse(BtnDelete.CommandArgument));

			if (res)
			{
				WorkFlowsDatabase.Instance.Log.Insert(
						"Users.Delete", Page.Request.Url.LocalPath, MC.UserData.EmpNo, "WF_DeleteUsers");
				ShowAlert("با موفقیت ثبت شد!");
				GrdUsers.BindDataSource();
				ResetEditor();
			}
			else
			{
				ShowAlert("ثبت نشد!");
			}

		}
	}
}
