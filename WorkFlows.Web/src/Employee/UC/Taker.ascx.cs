/*
 * Code-behind for a user control that holds a taker's employee number in both a text box and a
 * hidden field, and uses a label for the taker's info or a prompt message.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model.Helpers;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Web.UC;
using Dalnoro.Common;

namespace WorkFlows.Web.Employee.UC
{
    public class Taker : BaseUCRequest
    {
        protected HiddenField hdn_TakerInfo;
        protected Label lbl;
        protected TextBox EditTakerEmpNo;
        protected HtmlInputButton btn_GetTakerInfo;
        protected Label lblTakerInfo;

        public int TakerEmpNo
        {
            get
            {
                // A positive value in the hidden field wins. Otherwise the typed text is parsed; a
                // failed TryParse leaves 0, so an empty or non-numeric box returns 0 after writing
                // the prompt into the label.
                int result;
                int.TryParse(hdn_TakerInfo.Value, out result);
                if (result > 0) return result;
                int res;
                if (!int.TryParse(EditTakerEmpNo.Text, out res))
                {
                    lblTakerInfo.Text = "اطلاعات جایگرین را وارد نمایید";
                }
                return res;
            }
            set
            {
                EditTakerEmpNo.Text = value.ToString();
                hdn_TakerInfo.Value = value.ToString();
                // Zero or less blanks the visible text and the label, but the hidden field keeps
                // the raw value, such as "-1", which the getter ignores.
                if (value <= 0)
                {
                    lblTakerInfo.Text = "";
                    EditTakerEmpNo.Text = "";
                }
            }
        }

        public string TakerFamilyName
        {
            get { return lblTakerInfo.Text; }
            set { lblTakerInfo.Text = value; }
        }

        /// <summary>
        /// Enabled only when both the text box and the lookup button are enabled; the setter also
        /// hides the button.
        /// </summary>
        public bool IsEnable
        {
            get
            {
                if (!EditTakerEmpNo.Enabled) return false;
                if (btn_GetTakerInfo.Disabled) return false;
                return true;
            }
            set
            {
                EditTakerEmpNo.Enabled = value;
                btn_GetTakerInfo.Disabled = !value;
                btn_GetTakerInfo.Visible = value;
            }
        }

         protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                lblTakerInfo.Text = "";
            }
        }
    }
}
