/*
 * Lists the modes a page can open in, from plain view, insert, edit and delete to request and
 * approval actions.
 */
namespace WorkFlows.Model
{
    public enum PageModeEnum
    {
        /// <summary>
        /// View through NoDelete take 0 to 5 implicitly, so AcceptRequest = 6 continues the
        /// sequence.
        /// </summary>
        View , Insert, Edit , Delete, ReadOnly , 
        /// <summary>
        /// توانایی اصلاح بدون حذف
        /// </summary>
        NoDelete,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        AcceptRequest = 6,
        AccessVeiw = 7,
        /// <summary>
        /// The values 8 and 9 are skipped, as are 25, 31, 36 and 37 further down, so casting any of
        /// them gives an unnamed value.
        /// </summary>
        AddNewRequest = 10,
        Agree = 11,
        Approval = 12,
        Approve = 13,
        AprovalUpManager = 14,
        Cancel = 15,
        CancelAct = 16,
        CancelMonth = 17,
        Confirm = 18,
        ConfirmAccept = 19,
        ConfirmForAction = 20,
        ConfirmOfReferOrRefuse = 21,
        ConfirmReject = 22,
        ConfirmViewForm = 23,
        ConfirmVisitor = 24,
        DisapprovalAccept = 26,
        Display = 27,
        EditNew = 28,
        EditRequest = 29,
        FormFinish = 30,
        Loock = 32,
        ManagerRead = 33,
        Modify = 34,
        MsgView = 35,
        OnlyRead = 38,
        ReadOwnedRequest = 39,
        Remove = 40,
        Reveiw = 41,
        Review = 42,
        ShowFromManager = 43,
        ShowFromPersonal = 44,
        ShowHistory = 45,
        ShowOnly = 46,
        UnApproved = 47,
        Update = 48,
        ViewMode = 49
    }
}
