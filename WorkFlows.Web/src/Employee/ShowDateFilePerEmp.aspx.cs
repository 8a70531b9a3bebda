/*
 * Shows a grid of data-file entries for one date, one row per employee, limited to the sections
 * under the current user, and can send the same data as an HTML table downloaded as an .xls file.
 * On first load the date defaults to today, the section list is filled with an "all" entry at the
 * top, and the grid is bound. Grid binding and export both go through GetDataFile, which turns the
 * section choice into a section list and reports through maxCol how many DF columns the data
 * holds. GenerateCol then rebuilds the grid columns to match that count, and row binding colours
 * each entry cell by its card type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Web;
using System.Web.UI.WebControls;
using WorkFlows.SqlDal;
using WorkFlows.Tools;

namespace WorkFlows.Web.Employee
{
    public partial class ShowDateFilePerEmp : BasePage
    {
     
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Edit_Date.DateSelect = ShDate.CurrentDateStr();
                LoadEditSections();
                GrdShowDataFile.BindDataSource();
                // Clearing the columns after the first bind leaves the count at zero, so the next
                // GenerateCol call sees 0 != maxCol + 2 and rebuilds the columns.
                GrdShowDataFile.Columns.Clear();
            }
        }

        /// <summary>
        /// بارگزاری بخش های زیر مجموعه شخص
        /// </summary>
        private void LoadEditSections()
        {
            // The table comes back for the current user's employee number, and the "all" row is
            // added to it in memory before binding.
            var dsSection = WorkFlowsDatabase.Instance.Sections.GetSubsetSection(Mc.UserData.EmpNo); //بخش های ذیل مجموعه          
            var drSectionAll = dsSection.NewRow();
            drSectionAll["SEC_NO"] = 0;
            drSectionAll["TITLE"] = "همه";
            // Inserting at index 0 makes the "all" entry (value 0) the first item, so it is the
            // default selection after DataBind.
            dsSection.Rows.InsertAt(drSectionAll, 0);
            // ToTable(true, ...) keeps only SEC_NO and TITLE and drops duplicate pairs, so a
            // section returned twice is listed once.
            EditSections.DataSource = dsSection.DefaultView.ToTable(true, new[] {"SEC_NO", "TITLE"});
            EditSections.DataValueField = "SEC_NO";
            EditSections.DataTextField = "TITLE";
            EditSections.DataBind();

        }

        /// <summary>
        /// تغییر رویداد در ردیف گرید
        /// </summary>
        protected void GrdShowDataFile_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (e.Row.DataItem != null)
                {
                    // Entry data is read from the bound DataView rather than the grid cells,
                    // because the DFStatus, CardType and DFTitle columns have no grid column of
                    // their own.
                    if (GrdShowDataFile.DataSource is DataView dv)
                    {
                        var rowView = dv[e.Row.RowIndex];
                        // Columns are EmpNo, EmployeeName, then DF1..DFn, so entry i sits in cell
                        // i + 1. The bound Count - 2 is inclusive, so the last entry's cell is
                        // reached; with 5 cells (3 entries) i runs 1..3.
                        for (int i = 1; i <= e.Row.Cells.Count - 2; i++)
                        {
                            // A cell with an empty status keeps its default look; otherwise its
                            // card type picks the colour and DFTitle becomes the tooltip.
                            if (!string.IsNullOrEmpty(rowView["DFStatus" + i].ToString()))
                            {
                                switch (Convert.ToInt32(rowView["CardType" + i]))
                                {
                                    case 1:           // کارت تردد
                                        e.Row.Cells[i + 1].BackColor = Color.Pink;
                                        e.Row.Cells[i + 1].ToolTip = rowView["DFTitle" + i].ToString();
                                        break;
                                    case 2:            // مرخصی
                                        e.Row.Cells[i + 1].BackColor = Color.LemonChiffon;
                                        e.Row.Cells[i + 1].ToolTip = rowView["DFTitle" + i].ToString();
                                        break;
                                    case 3:            // وظیفه
                                        e.Row.Cells[i + 1].BackColor = Color.FromArgb(174, 215, 255);
                                        e.Row.Cells[i + 1].ToolTip = rowView["DFTitle" + i].ToString();
                                        break;
                                    case 5:            // سایرموارد
                                        e.Row.Cells[i + 1].BackColor = Color.Red;
                                        e.Row.Cells[i + 1].ToolTip = rowView["DFTitle" + i].ToString();
                                        break;
                                    // Any other card type, 4 included, gets no colour or tooltip,
                                    // and the loop moves on to the next entry.
                                    default:
                                        continue;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// تعیین منبع داده گرید
        /// </summary>
        protected void GrdShowDataFile_DataSourceRequested(out DataTable dataSource)
        {
            // GetDataFile fills maxCol; if it stays 0, the existing columns are left as they are.
            var maxCol = 0;
            var dtReportData = GetDataFile(ref maxCol);

            if (maxCol > 0)
            {
                GenerateCol(maxCol);
            }

            // The table is handed back through the out parameter whether or not columns were
            // rebuilt.
            dataSource = dtReportData;

        }

        /// <summary>
        /// تولید ستونهای گرید
        /// </summary>
        /// <param name="maxCol">حداکثر ستون</param>
        private void GenerateCol(int maxCol)
        {
            // Columns are rebuilt only when the count differs, so the same count from other data
            // keeps the existing columns; for example, maxCol 3 needs 5 columns: EmpNo,
            // EmployeeName, then DF1, DF2 and DF3.
            if (GrdShowDataFile.Columns.Count != maxCol + 2)
            {
                GrdShowDataFile.Columns.Clear();
                var bndEmpNo = new BoundField { DataField = "EmpNo", HeaderText = "شماره پرسنلی" };
                bndEmpNo.ItemStyle.Width = 50;
                GrdShowDataFile.Columns.Add(bndEmpNo);

                var bndFullName = new BoundField { DataField = "EmployeeName", HeaderText = "نام و نام خانوادگی" };
                bndFullName.ItemStyle.Width = 150;
                GrdShowDataFile.Columns.Add(bndFullName);

                // Each DF column's header is just its 1-based position, written with the invariant
                // culture so the digits stay the same under any page culture.
                for (int i = 1; i <= maxCol; i++)
                {
                    var bnd = new BoundField
                    {
                        DataField = "DF" + i,
                        HeaderText = i.ToString(CultureInfo.InvariantCulture)
                    };
                    bnd.ItemStyle.Width = 40;
                    GrdShowDataFile.Columns.Add(bnd);
                }
            }
        }

        /// <summary>
        /// ایجاد فایل اکسل
        /// </summary>
        /// <param name="table"></param>
        private void ExporttoExcel(DataTable table)
        {
            // Everything already buffered is discarded so that the response body holds only the
            // HTML table.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ClearContent();
            HttpContext.Current.Response.ClearHeaders();
            HttpContext.Current.Response.Buffer = true;
            HttpContext.Current.Response.ContentType = "application/ms-excel";
            HttpContext.Current.Response.Write("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">");
            // The attachment header with an .xls name makes the browser save the HTML table as a
            // spreadsheet download.
            HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;filename=Reports.xls");
            HttpContext.Current.Response.Charset = "utf-8";
            HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.GetEncoding("UTF-8");
            //sets font
            HttpContext.Current.Response.Write("<font style='font-size:10.0pt; font-family:Calibri;'>");
            HttpContext.Current.Response.Write("<BR><BR><BR>");
            //sets the table border, cell spacing, border color, font of the text, background, foreground, font height
            HttpContext.Current.Response.Write("<Table border='1' bgColor='#ffffff' " +
                                               "borderColor='#000000' cellSpacing='0' cellPadding='0' " +
                                               "style='font-size:10.0pt; font-family:tahoma; background:white;'> <TR>");

            //am getting my grid's column headers
            int columnscount = GrdShowDataFile.Columns.Count;

            // The header row takes its text from the grid's current columns, so GenerateCol must
            // run first for the headers to match the table.
            for (int j = 0; j < columnscount; j++)
            {      //write in new column
                HttpContext.Current.Response.Write("<Td>");
                //Get column headers  and make it as bold in excel columns
                HttpContext.Current.Response.Write("<B>");
                HttpContext.Current.Response.Write(GrdShowDataFile.Columns[j].HeaderText);
                HttpContext.Current.Response.Write("</B>");
                HttpContext.Current.Response.Write("</Td>");
            }
            HttpContext.Current.Response.Write("</TR>");
            foreach (DataRow row in table.Rows)
            {//write in new row
                HttpContext.Current.Response.Write("<TR>");
                // Each row is written column by column through the grid's DataField names, so only
                // columns that the grid shows are exported, in the grid's order.
                foreach (BoundField column in GrdShowDataFile.Columns)
                {
                    HttpContext.Current.Response.Write("<Td>");
                    HttpContext.Current.Response.Write(row[column.DataField].ToString());
                    HttpContext.Current.Response.Write("</Td>");
                }

                HttpContext.Current.Response.Write("</TR>");
            }
            HttpContext.Current.Response.Write("</Table>");
            HttpContext.Current.Response.Write("</font>");
            HttpContext.Current.Response.Flush();
            // End stops the page here, so no page markup is appended after the table.
            HttpContext.Current.Response.End();

        }

        protected void btnExportToExcel_Click(object sender, EventArgs e)
        {
            var maxCol = 0;
            var dtReportData = GetDataFile(ref maxCol);
            // Nothing is written when the query returns no rows; the page then posts back as
            // usual.
            if ((dtReportData != null) && (dtReportData.Rows != null) && (dtReportData.Rows.Count > 0))
            {
                // The columns are rebuilt from this query's maxCol so that the export matches the
                // data just fetched, not the columns of the last grid bind.
                GenerateCol(maxCol);
                ExporttoExcel(dtReportData);
            }
        }

        /// <summary>
        /// گرفتن اطلاعات پرونده دیجیتال با توجه به تاریخ و شماره پرسنلی
        /// </summary>
        /// <param name="maxCol">ماکزیمم نمایش ستون کارت تردد</param>
        /// <returns></returns>
        private DataTable GetDataFile(ref int maxCol)
        {
            bool showAll = false;
            List<int> secList;
            // An empty selected value falls through to all sections, with showAll left false.
            if (!string.IsNullOrEmpty(EditSections.SelectedItem.Value))
            {
                if (EditSections.SelectedValue == "0") //همه
                {
                    showAll = true; //فقط مواردی که شخص ذخیره کرده است 
                    // The list holds every dropdown value, including the 0 of the "all" entry.
                    secList = GetAllSections(); //همه واحدها در این حالت اهمیتی ندارد
                }
                else
                {
                    secList =
                        new List<int>
                            {Convert.ToInt32(EditSections.SelectedItem.Value)};
                }
            }
            else
            {
                secList = GetAllSections();
            }
            // Only the "all" choice passes the user's employee number; both other cases pass "-1"
            // with their section list.
            return
                showAll
                    ? WorkFlowsDatabase.Instance.DataFile.GetDataByDate(Edit_Date.Date, Mc.UserData.EmpNo.ToString(), secList, ref maxCol)
                    : WorkFlowsDatabase.Instance.DataFile.GetDataByDate(Edit_Date.Date, "-1", secList, ref maxCol);
        }

        /// <summary>
        /// گرفتن همه بخش های زیر مجموعه شخص
        /// </summary>
        /// <returns></returns>
        private List<int> GetAllSections()
        {
            var secList = new List<int>();
            // Values come from the dropdown items, so this depends on LoadEditSections having
            // filled the list, which happens only on first load.
            foreach (ListItem item in EditSections.Items)
            {
                secList.Add(Convert.ToInt32(item.Value));
            }

            return secList;
        }

        protected void BtnShow_Click(object sender, EventArgs e)
        {
            // Binding again runs the data-source handler, so the chosen date and section take
            // effect.
            GrdShowDataFile.BindDataSource();           
        }
    }
}
