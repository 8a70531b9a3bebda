/*
 * Gives request-oriented user controls session-backed state and two events for talking to their
 * host page. CurrentRequest, RequestId and PageMode hide same-named base members and keep their
 * values in the ASP.NET session, so all controls in one session read the same request, id and
 * mode. ShowRequest carries an ActionEventArgs bundling a request row, id and mode, while
 * CancelUserControl carries plain EventArgs.
 */
using System;
using System.IO;
using System.Linq;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using System.Web.UI;
using System.Data.OleDb;
using System.Data;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.Web
{
    public class BaseUCRequest : BaseUC
    {
        /// <summary>
        /// Raised through On_ShowRequest; with no subscribers the null-conditional call does
        /// nothing.
        /// </summary>
        public event ActionEventHandler ShowRequest;
        public event EventHandler CancelUserControl;

        protected void On_CancelUserControl(object sender, EventArgs e)
        {
            CancelUserControl?.Invoke(sender, e);
        }

        protected void On_ShowRequest(object sender, ActionEventArgs e)
        {
            ShowRequest?.Invoke(sender, e);
        }

        public new RequestRow CurrentRequest
        {
            get
            {
                // A session value that is not a RequestRow comes back as null through the as cast.
                return (Session["CurrentRequest"] != null && Session["CurrentRequest"].ToString() != "") ? Session["CurrentRequest"] as RequestRow : null;
            }
            set
            {
                Session["CurrentRequest"] = value;
            }
        }

        public new int RequestId
        {
            get
            {
                // A missing or empty session value yields -1, so -1 means no current request.
                return (Session["RequestId"] != null && Session["RequestId"].ToString() != "") ? Session["RequestId"].CastInt() : -1;
            }
            set
            {
                Session["RequestId"] = value;
            }
        }

        public new PageModeEnum PageMode
        {
            get
            {
                // The setter stores the enum's name as a string, which is matched back by name
                // here; an unrecognized name or no value falls back to View.
                if (Session["PageMode"] != null && Session["PageMode"].ToString() != "")
                {
                    switch (Session["PageMode"].ToString())
                    {
                        case "View":
                            return PageModeEnum.View;
                        case "Insert":
                            return PageModeEnum.Insert;
                        case "Edit":
                            return PageModeEnum.Edit;
                        case "Delete":
                            return PageModeEnum.Delete;
                        case "ReadOnly":
                            return PageModeEnum.ReadOnly;
                        case "NoDelete":
                            return PageModeEnum.NoDelete;
                        default:
                            return PageModeEnum.View;
                    }
                }
                return PageModeEnum.View;
            }
            set
            {
                Session["PageMode"] = value.ToString();
            }
        }

        public bool IsHaveAttachment(int reqId)
        {
            return Directory.GetFiles(Server.MapPath("~/Attachment")).Where(c=>Path.GetFileName(c).StartsWith(reqId + "@", StringComparison.Ordinal)).Any();
        }
    }

    public class ActionEventArgs : System.EventArgs
    {
        public readonly RequestRow RequestInfo;
        public readonly int IdRequest;
        public readonly PageModeEnum PgMode;

        public ActionEventArgs(RequestRow requestInfo, int idRequest, PageModeEnum pgMode)
        {
            RequestInfo = requestInfo;
            IdRequest = idRequest;
            PgMode = pgMode;
        }
    }
}
