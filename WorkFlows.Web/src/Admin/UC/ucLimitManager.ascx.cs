/*
 * Edits per-card-type workflow limits for a section or manager. Each card type has one table row
 * and one or two editors, found by name: "tr" plus the numeric code, "Edit_" plus the enum name,
 * and the same with "_M" for the monthly value. On the first request, SetWfCardTypeTitle shows
 * only the rows for permitted card types. FillEditors loads stored limits into the editors, or
 * defaults when none exist. ValidateEditor and GetData then read only the visible rows, so they
 * depend on that visibility having been set.
 */
using System;
using Dalnoro.SharedConcepts.WorkflowDto;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Enums = Dalnoro.SharedConcepts.DalnoroDefinitions;
using StcMethods = Dalnoro.Common.StringMethods;

namespace WorkFlows.Web.Admin.UC
{
	public class ucLimitManager : System.Web.UI.UserControl
	{
		protected HtmlTableRow trInfo;
		protected HtmlTableRow tr11;
		protected Label Lbl_REsteh;
		protected TextBox Edit_REsteh;
		protected TextBox Edit_REsteh_M;
		protected HtmlTableRow tr12;
		protected Label Lbl_RBA;
		protected TextBox Edit_RBA;
		protected TextBox Edit_RBA_M;
		protected HtmlTableRow tr13;
		protected Label Lbl_RBH;
		protected TextBox Edit_RBH;
		protected TextBox Edit_RBH_M;
		protected HtmlTableRow tr14;
		protected Label Lbl_REste;
		protected TextBox Edit_REste;
		protected TextBox Edit_REste_M;
		protected HtmlTableRow tr15;
		protected Label Lbl_RBim;
		protected TextBox Edit_RBim;
		protected TextBox Edit_RBim_M;
		protected HtmlTableRow tr16;
		protected Label Lbl_RZa;
		protected TextBox Edit_RZa;
		protected TextBox Edit_RZa_M;
		protected HtmlTableRow tr22;
		protected Label Lbl_RMa2;
		protected TextBox Edit_RMa2;
		protected TextBox Edit_RMa2_M;
		protected HtmlTableRow tr21;
		protected Label Lbl_RMa1;
		protected TextBox Edit_RMa1;
		protected TextBox Edit_RMa1_M;
		protected HtmlTableRow tr23;
		protected Label Lbl_RMa3;
		protected TextBox Edit_RMa3;
		protected TextBox Edit_RMa3_M;
		protected HtmlTableRow tr7;
		protected Label Lbl_InOut;
		protected TextBox Edit_InOut;
		protected AjaxControlToolkit.MaskedEditExtender Edit_InOut_MaskedEditExtender;
		protected TextBox Edit_InOut_M;
		protected HtmlTableRow tr1;
		protected Label Lbl_SEsteh;
		protected TextBox Edit_SEsteh;
		protected AjaxControlToolkit.MaskedEditExtender Edit_SEsteh_MaskedEditExtender;
		protected TextBox Edit_SEsteh_M;
		protected HtmlTableRow tr2;
		protected Label Lbl_SBa;
		protected TextBox Edit_SBa;
		protected AjaxControlToolkit.MaskedEditExtender Edit_SBa_MaskedEditExtender;
		protected TextBox Edit_SBa_M;
		protected HtmlTableRow tr3;
		protected Label Lbl_SBh;
		protected TextBox Edit_SBh;
		protected AjaxControlToolkit.MaskedEditExtender Edit_SBh_MaskedEditExtender;
		protected TextBox Edit_SBh_M;
		protected HtmlTableRow tr4;
		protected Label Lbl_SMa;
		protected TextBox Edit_SMa;
		protected AjaxControlToolkit.MaskedEditExtender Edit_SMa_MaskedEditExtender;
		protected TextBox Edit_SMa_M;
		protected HtmlTableRow tr5;
		protected Label Lbl_SEz;
		protected TextBox Edit_SEz;
		protected AjaxControlToolkit.MaskedEditExtender Edit_SEz_MaskedEditExtender;
		protected TextBox Edit_SEz_M;
		protected HtmlTableRow tr8;
		protected Label Lbl_SEzOut;
		protected TextBox Edit_SEzOut;
		protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
		protected TextBox Edit_SEzOut_M;
		protected HtmlTableRow tr9;
		protected Label Lbl_RSIncDec;
		protected TextBox Edit_RSIncDec;
		protected TextBox Edit_RSIncDec_M;
		protected HtmlTableRow tr6;
		protected Label Lbl_SIO;
		protected CheckBox Edit_SIO;
		protected TextBox Edit_SIO_M;
		protected HtmlTableRow tr32;
		protected Label Lbl_SHR;
		protected CheckBox Edit_SHR;
		protected TextBox Edit_SHR_M;

		/// <summary>
		/// Set by ValidateEditor only when it returns false. Nothing here clears it, so callers
		/// should read it only after a failed validation.
		/// </summary>
		public string ErrorMessage { get; set; }
		/// <summary>
		/// Shows or hides the info row. FillEditors shows it when no stored limits were found.
		/// </summary>
		public bool trInfoVisible
		{
			get { return trInfo.Visible; }
			set { trInfo.Visible = value; }
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				SetWfCardTypeTitle();
			}
		}

		private void SetWfCardTypeTitle()
		{
			// Every row starts hidden, and the loop reveals only the card types returned as
			// permitted. tr7 is not touched here, so its visibility comes from the markup.
			tr1.Visible = false; tr2.Visible = false; tr3.Visible = false; tr4.Visible = false;
			tr5.Visible = false; tr6.Visible = false; tr8.Visible = false; tr9.Visible = false;

			tr11.Visible = false; tr12.Visible = false; tr13.Visible = false; tr14.Visible = false;
			tr15.Visible = false; tr16.Visible = false; tr21.Visible = false; tr22.Visible = false;
			tr23.Visible = false; tr32.Visible = false;

			foreach (DataRow wfTitle in WorkFlowsDatabase.Instance.WFCardType.GetAllIsPermission().Rows)
			{
				// A code that matches none of the cases falls to default and reveals nothing.
				switch ((Enums.WF.WFCardTypeEnum)Convert.ToInt32(wfTitle["CardTypeCode"]))
				{
					case Enums.WF.WFCardTypeEnum.SEsteh:
						Lbl_SEsteh.Text = wfTitle["Title"].ToString(); tr1.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.SBa:
						Lbl_SBa.Text = wfTitle["Title"].ToString(); tr2.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.SBh:
						Lbl_SBh.Text = wfTitle["Title"].ToString(); tr3.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.SMa:
						Lbl_SMa.Text = wfTitle["Title"].ToString(); tr4.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.SEz:
						Lbl_SEz.Text = wfTitle["Title"].ToString(); tr5.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.SIO:
						Lbl_SIO.Text = wfTitle["Title"].ToString(); tr6.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.SEzOut:
						Lbl_SEzOut.Text = wfTitle["Title"].ToString(); tr8.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.RSIncDec:
						Lbl_RSIncDec.Text = wfTitle["Title"].ToString(); tr9.Visible = true;
						break;

					case Enums.WF.WFCardTypeEnum.REsteh:
						Lbl_REsteh.Text = wfTitle["Title"].ToString(); tr11.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.RBA:
						Lbl_RBA.Text = wfTitle["Title"].ToString(); tr12.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.RBH:
						Lbl_RBH.Text = wfTitle["Title"].ToString(); tr13.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.REste:
						Lbl_REste.Text = wfTitle["Title"].ToString(); tr14.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.RBim:
						Lbl_RBim.Text = wfTitle["Title"].ToString(); tr15.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.RZa:
						Lbl_RZa.Text = wfTitle["Title"].ToString(); tr16.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.RMa1:
						Lbl_RMa1.Text = wfTitle["Title"].ToString(); tr21.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.RMa2:
						Lbl_RMa2.Text = wfTitle["Title"].ToString(); tr22.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.RMa3:
						Lbl_RMa3.Text = wfTitle["Title"].ToString(); tr23.Visible = true;
						break;
					case Enums.WF.WFCardTypeEnum.SHR:
						Lbl_SHR.Text = wfTitle["Title"].ToString(); tr32.Visible = true;
						break;

					default: break;
				}
			}
		}

		/// <summary>
		/// Loads limits either for a section or for a manager. Called with neither id above zero,
		/// it returns without touching any editor.
		/// </summary>
		public void FillEditors(int sectionNo = -1, int currentManagerEmpNo = -1)
		{
			DataTable dt;
			// A positive sectionNo wins. In that case, currentManagerEmpNo is only passed along to
			// GetDataTable.
			if (sectionNo > 0)
			{
				dt = WorkFlowsDatabase.Instance.LimitedManager.GetDataTable(sectionNo, currentManagerEmpNo);
			}
			else if (currentManagerEmpNo > 0)
			{
				dt = WorkFlowsDatabase.Instance.LimitedManager.GetDataTableForOtherManager(currentManagerEmpNo);
			}
			else
				return;

			if (dt != null && dt.Rows.Count > 0)
			{
				trInfoVisible = false;
			}
			else
			{
				trInfoVisible = true;
			}

			// Names, not values: a card type has a long name and the short one its editor is named by.
			foreach (string cardTypeName in Enum.GetNames(typeof(WFCardTypeEnum)))
			{
				var cardTypeCode = (WFCardTypeEnum)Enum.Parse(typeof(WFCardTypeEnum), cardTypeName);
				DataRow dr = null;
				if (dt != null && dt.Rows.Count > 0)
				{
					// Matches the card type by its integer code. If several rows match, only the
					// first is used.
					DataRow[] rows = dt.Select("WF_CardType=" + ((int)cardTypeCode).ToString());
					if (rows.Length != 0)
						dr = rows[0];
				}
				var editControl = FindControl("Edit_" + cardTypeName);
				if (editControl is TextBox)
				{
					var editor = (editControl as TextBox);
					// Card types named with "S", plus InOut, are time values and default to
					// "23:59". All other text editors default to "999".
					if (cardTypeName.StartsWith("S") || cardTypeCode == WFCardTypeEnum.InOut)
					{
						if (dr == null)
							editor.Text = "23:59";
						else
						{
							editor.Text = dr["LimitDuration"].ToTimeFormat(4);
							// The grey border marks an editor filled from stored data. Editors
							// left at their defaults keep their existing border.
							editor.BorderColor = ColorTranslator.FromHtml("#d3d3d3");
						}

					}
					else
					{
						if (dr == null)
							editor.Text = "999";
						else
						{
							editor.Text = dr["LimitDuration"].ToString();
							editor.BorderColor = ColorTranslator.FromHtml("#d3d3d3");
						}
					}
					//ماهانه
					editControl = FindControl("Edit_" + cardTypeName + "_M");
					if (editControl is TextBox)
					{
						var editorM = (editControl as TextBox);
						if (dr == null)
							editorM.Text = "999";
						else
						{
							editorM.Text = dr["LimitDurationPerMonth"].ToString();
							editorM.BorderColor = ColorTranslator.FromHtml("#d3d3d3");
						}
					}
				}
				else if (editControl is CheckBox)
				{
					var editor = (editControl as CheckBox);
					if (dr == null)
						editor.Checked = true;
					else
					{
						// Convert.ToBoolean turns a stored numeric limit into true for any
						// non-zero value and false for zero.
						editor.Checked = Convert.ToBoolean(dr["LimitDuration"]);
						editor.BorderColor = ColorTranslator.FromHtml("#d3d3d3");
					}

					//ماهانه
					editControl = FindControl("Edit_" + cardTypeName + "_M");
					if (editControl is TextBox)
					{
						var editorM = (editControl as TextBox);
						if (dr == null)
							editorM.Text = "999";
						else
						{
							editorM.Text = dr["LimitDurationPerMonth"].ToString();
							editorM.BorderColor = ColorTranslator.FromHtml("#d3d3d3");
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds one DTO per visible row that has both a main editor and a "_M" text box. Hidden
		/// rows, such as card types without permission, add nothing.
		/// </summary>
		public List<DtoWorkflowLimitManager> GetData()
		{
			List<DtoWorkflowLimitManager> list = new List<DtoWorkflowLimitManager>();
			foreach (string cardTypeName in Enum.GetNames(typeof(WFCardTypeEnum)))
			{
				var cardTypeCode = (WFCardTypeEnum)Enum.Parse(typeof(WFCardTypeEnum), cardTypeName);
				// Row ids come from the numeric enum value. For example, a code of 12 looks up
				// "tr12".
				var tr = FindControl("tr" + ((short)cardTypeCode).ToString());
				if (tr != null && tr.Visible)
				{
					var editControl = FindControl("Edit_" + cardTypeName);
					if (editControl is TextBox)
					{
						var editor = (editControl as TextBox);

						editControl = FindControl("Edit_" + cardTypeName + "_M");
						if (editControl is TextBox)
						{
							var editorM = (editControl as TextBox);
							// Time text has its colon removed before conversion. For example,
							// "23:59" becomes "2359", which is stored as 2359.
							list.Add(new DtoWorkflowLimitManager
							{
								WF_CardType = (short)cardTypeCode,
								LimitDuration = editor.Text.Replace(":", "").CastInt(),
								LimitDurationPerMonth = editorM.Text.CastInt()
							});
						}
					}
					else if (editControl is CheckBox)
					{
						var editor = (editControl as CheckBox);

						editControl = FindControl("Edit_" + cardTypeName + "_M");
						if (editControl is TextBox)
						{
							var editorM = (editControl as TextBox);
							// The checkbox state is stored through CastShort as the limit
							// duration. The monthly field is still read from its text box.
							list.Add(new DtoWorkflowLimitManager
							{
								WF_CardType = (short)cardTypeCode,
								LimitDuration = (int)editor.Checked.CastShort(),
								LimitDurationPerMonth = editorM.Text.CastInt()
							});
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Returns true for bad time text. For example, "12:75" fails because 75 minutes is over
		/// 59, "100:00" fails because 100 hours is over 99, and "8:30" passes.
		/// </summary>
		private static bool TimeNotValid(string time, bool is24 = true)
		{
			try
			{
				string[] val = time.Split(':');

				// Text with no colon has no val[1]. The resulting IndexOutOfRangeException lands
				// in the catch and counts as invalid, as does any non-numeric part.
				if (Convert.ToInt32(val[1]) > 59)
					return true;

				int hour = Convert.ToInt32(val[0]);

				// The hour cap of 99 applies only when is24 is true, which is the default every
				// caller here uses.
				if (is24 && hour > 99)
					return true;

				return false;
			}
			catch
			{
				return true;
			}
		}
		/// <summary>
		/// Reads the DescriptionAttribute on the enum member to name it in error messages. A member
		/// without one makes the [0] index throw.
		/// </summary>
		private static string GetEnumDesc(Type type, WFCardTypeEnum cardType)
		{
			return ((System.ComponentModel.DescriptionAttribute)
						type.GetMember(cardType.ToString())[0].GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false)[0]).Description;
		}
		/// <summary>
		/// Underscores, which are mask placeholders, are stripped first. For example, "12_" becomes
		/// 12 and is valid, "" is valid, and "-3" or "abc" are invalid.
		/// </summary>
		private static bool DayNotValid(string day)
		{
			if (!StcMethods.IsNullOrEmpty(day.Replace("_", ""))
				&& (!int.TryParse(day.Replace("_", ""), out int value) || value < 0))
				return true;
			else
				return false;

		}

		/// <summary>
		/// Checks visible rows in enum order. It stops at the first bad editor, setting
		/// ErrorMessage and focusing that editor.
		/// </summary>
		public bool ValidateEditor()
		{
			bool result = true;
			var type = typeof(WFCardTypeEnum);

			foreach (string cardTypeName in Enum.GetNames(typeof(WFCardTypeEnum)))
			{
				var cardTypeCode = (WFCardTypeEnum)Enum.Parse(typeof(WFCardTypeEnum), cardTypeName);
				var tr = FindControl("tr" + ((int)cardTypeCode).ToString());
				if (tr != null && tr.Visible)
				{
					if (FindControl("Edit_" + cardTypeName) is TextBox editor)
					{
						// "R" types are checked as day counts and "S" types as times. A type with
						// neither prefix, such as InOut, has only its monthly field checked.
						if (cardTypeName.StartsWith("R") && DayNotValid(editor.Text))
						{
							ErrorMessage = "مقدار " + GetEnumDesc(type, cardTypeCode) + " را صحیح وارد نمایید";
							editor.Focus(); return false;
						}
						if (cardTypeName.StartsWith("S") && TimeNotValid(editor.Text))
						{
							ErrorMessage = "مقدار " + GetEnumDesc(type, cardTypeCode) + " را صحیح وارد نمایید";
							editor.Focus(); return false;
						}
					}

					// The monthly field of every visible row is checked as a day count, whatever
					// its prefix.
					if (FindControl("Edit_" + cardTypeName + "_M") is TextBox editorM && DayNotValid(editorM.Text))
					{
						ErrorMessage = "مقدار " + GetEnumDesc(type, cardTypeCode) + " را صحیح وارد نمایید";
						editorM.Focus(); return false;
					}
				}
			}
			// Reached only when every visible editor passed, so this is always true.
			return result;
		}


	}
}
