/*
 * Works out, for one manager and one target person, which approval actions a workflow card allows:
 * whether it is enabled and editable, and what adminSeeEnable value goes with it. Four flags come
 * from system configuration first, then the card type picks a numeric window check that compares
 * the manager's PersonID plus access and shift offsets against toPersonID. Manual-salary cards
 * reuse the hourly-overtime rules by calling the method again with a canonical calendar type and a
 * matching KS_Enum offset passed as AccessID. Card or calendar types outside the handled cases
 * return early with adminSeeEnable null.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.ExternalResouces;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using LinqKit;
using MD.PersianDateTime;
using Newtonsoft.Json;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Dynamic;
using System.ServiceModel;
using System.Transactions;
using NumericType = Dalnoro.Common.PrimitiveTypes.NumericType;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        


        /// <summary>
        /// Builds a new AccessToApprove on every call. Every branch that computes paramValue from
        /// oLocalDtoLimitedManager.PersonID reads it through .Value, so a null PersonID raises
        /// InvalidOperationException there. AccessID and ShiftID default to 0, which changes some
        /// windows (see hourly absence).
        /// </summary>
        private static AccessToApprove ResolveApprovalAccess(DtoLimitedManager oLocalDtoLimitedManager, int cardTypeID,
            int toPersonID, int workCalendarTypeId, int AccessID = 0, int ShiftID = 0)
        {
            // The config flags are set before the switch because every window check below ORs
            // adminViewEnable (and goToManagerEnable and goToMeEnable) into its condition.
            // goToManagerEnable and goToMeEnable are never assigned in this method and are read
            // with .Value, so they must already hold values once AccessToApprove is constructed.
            AccessToApprove retObj = new AccessToApprove();
            // cancel, issent and isrejectable are copied from config here and not changed again
            // anywhere in this method.
            retObj.cancel = (bool)GlobalUtility.DalnoroSysconfigGetValues((int)KS_Enum.fldEnableCancel);
            retObj.issent = (bool)GlobalUtility.DalnoroSysconfigGetValues((int)KS_Enum.fldIsSent);
            retObj.isrejectable = (bool)GlobalUtility.DalnoroSysconfigGetValues((int)KS_Enum.fldisRejectable);
            retObj.adminViewEnable = (bool)GlobalUtility.DalnoroSysconfigGetValues((int)KS_Enum.fldSupervisorConnectToSubPerson);

            #region 

            // Most cases share one shape: enable becomes false only when at least one flag is on
            // and paramValue > toPersonID and paramValue <= toPersonID + width, that is,
            // toPersonID lies from paramValue − width to paramValue − 1. A wider width therefore
            // switches off more target IDs below paramValue.
            switch ((WFCardTypeEnum)cardTypeID)
            {
                case WFCardTypeEnum.wFPosttingAboutCredit:
                    // Example: PersonID 100, AccessID 5 and ShiftID 2 give paramValue 107; with
                    // width 21 enable turns off for toPersonID 86 to 106 when any flag is on,
                    // while 85 or 107 leave it on.
                    int paramValue = (oLocalDtoLimitedManager.PersonID.Value + (AccessID + ShiftID));
                    retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                    && (paramValue <= (toPersonID + 21)));


                    // Edit uses width 22, one wider, so toPersonID 85 in the example keeps enable
                    // true but sets editEnable false. Here adminViewEnable takes part in the edit
                    // check, unlike the overtime branches.
                    retObj.editEnable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                     && (paramValue <= (toPersonID + 22)));
                    // adminSeeEnable is the same sum as paramValue but built from the nullable
                    // PersonID directly, so it is 107 in the example.
                    retObj.adminSeeEnable = (AccessID + ShiftID) + oLocalDtoLimitedManager.PersonID;
                    break;


                #region زمان کمکی
                // Manual salary does no window check of its own: calendar types are folded into
                // five groups and each group re-enters the method as wfHourlyOvertime, passing the
                // group's canonical calendar type and its KS_Enum offset as AccessID while ShiftID
                // is carried over. The inner result is returned as is, so the retObj built in this
                // call is dropped.
                case WFCardTypeEnum.WFRequestToManualSalary:

                    WorkCalendarTypes orkCalendarTypes = (WorkCalendarTypes)workCalendarTypeId;
                    switch (orkCalendarTypes)
                    {
                        case WorkCalendarTypes.Day9Hour:
                        case WorkCalendarTypes.Day9HourPlus1HBreak:
                        case WorkCalendarTypes.Day12Hour:
                        case WorkCalendarTypes.Day9HourVaried:
                            // In the inner call AccessID equals fldAccessIDPersonelDaily, so
                            // paramValue becomes PersonID + fldAccessIDPersonelDaily + ShiftID and
                            // adminSeeEnable becomes PersonID + ShiftID + 2 ×
                            // fldAccessIDPersonelDaily.
                            return ResolveApprovalAccess(oLocalDtoLimitedManager, (int)WFCardTypeEnum.wfHourlyOvertime, toPersonID,
                                (int)WorkCalendarTypes.Day9Hour, (int)KS_Enum.fldAccessIDPersonelDaily, ShiftID);
                        case WorkCalendarTypes.Continuous12Hour:
                        case WorkCalendarTypes.Continuous24Hour:
                            return ResolveApprovalAccess(oLocalDtoLimitedManager, (int)WFCardTypeEnum.wfHourlyOvertime, toPersonID,
                                (int)WorkCalendarTypes.Continuous24Hour, (int)KS_Enum.fldAccessIDPersonelCons, ShiftID);
                        case WorkCalendarTypes.Relay24Hour:
                        case WorkCalendarTypes.Continuous8Hour:
                            return ResolveApprovalAccess(oLocalDtoLimitedManager, (int)WFCardTypeEnum.wfHourlyOvertime, toPersonID,
                                (int)WorkCalendarTypes.Relay24Hour, (int)KS_Enum.fldAccessIDPersonelRelay, ShiftID);
                        case WorkCalendarTypes.Relay24EHour:
                            return ResolveApprovalAccess(oLocalDtoLimitedManager, (int)WFCardTypeEnum.wfHourlyOvertime, toPersonID,
                                (int)WorkCalendarTypes.Relay24EHour, (int)KS_Enum.fldAccessIDPersonelRelaysE, ShiftID);

                        case WorkCalendarTypes.Day9HoursArmY:
                        case WorkCalendarTypes.Day9HoursArmYPlus1HBreak:
                            return ResolveApprovalAccess(oLocalDtoLimitedManager, (int)WFCardTypeEnum.wfHourlyOvertime, toPersonID,
                                (int)WorkCalendarTypes.Day9HoursArmY, (int)KS_Enum.fldAccessIDPersonelArmyDaily, ShiftID);

                        // An unlisted calendar type stops here with adminSeeEnable null; enable
                        // and editEnable are not touched by this method on this path.
                        default:
                            retObj.adminSeeEnable = null;
                            return retObj;
                    }
                #endregion

                    #region اضافه کار
                // Each calendar group uses its own KS_Enum offset as the width for enable, that
                // offset plus one for editEnable, and adds the offset once more into
                // adminSeeEnable on top of AccessID, ShiftID and PersonID.
                case WFCardTypeEnum.wfHourlyOvertime:
                    orkCalendarTypes = (WorkCalendarTypes)workCalendarTypeId;

                    switch (orkCalendarTypes)
                    {
                        case WorkCalendarTypes.Day9Hour:
                        case WorkCalendarTypes.Day9HourPlus1HBreak:
                        case WorkCalendarTypes.Day12Hour:
                        case WorkCalendarTypes.Day9HourVaried:
                            paramValue = (oLocalDtoLimitedManager.PersonID.Value + (AccessID + ShiftID));
                            retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                            && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDPersonelDaily)));

                            // The edit check leaves out adminViewEnable, so with only
                            // adminViewEnable on, editEnable stays true while enable can still
                            // turn false.
                            retObj.editEnable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value) && (paramValue > toPersonID)
                            && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDPersonelDaily + 1)));
                            retObj.adminSeeEnable =
                                (AccessID + ShiftID) + oLocalDtoLimitedManager.PersonID + (int)KS_Enum.fldAccessIDPersonelDaily;
                            break;
                        case WorkCalendarTypes.Continuous12Hour:
                        case WorkCalendarTypes.Continuous24Hour:
                            paramValue = (oLocalDtoLimitedManager.PersonID.Value + (AccessID + ShiftID));
                            retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                            && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDPersonelCons)));

                            retObj.editEnable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value) && (paramValue > toPersonID)
                            && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDPersonelCons + 1)));
                            retObj.adminSeeEnable =
                                (AccessID + ShiftID) + oLocalDtoLimitedManager.PersonID + (int)KS_Enum.fldAccessIDPersonelCons;
                            break;
                        case WorkCalendarTypes.Relay24Hour:
                        case WorkCalendarTypes.Continuous8Hour:
                            paramValue = (oLocalDtoLimitedManager.PersonID.Value + (AccessID + ShiftID));
                            retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                            && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDPersonelRelay)));

                            retObj.editEnable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value) && (paramValue > toPersonID)
                            && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDPersonelRelay + 1)));
                            retObj.adminSeeEnable =
                                (AccessID + ShiftID) + oLocalDtoLimitedManager.PersonID + (int)KS_Enum.fldAccessIDPersonelRelay;
                            break;
                        case WorkCalendarTypes.Relay24EHour:
                            paramValue = (oLocalDtoLimitedManager.PersonID.Value + (AccessID + ShiftID));
                            retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                            && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDPersonelRelaysE)));

                            retObj.editEnable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value) && (paramValue > toPersonID)
                            && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDPersonelRelaysE + 1)));
                            retObj.adminSeeEnable =
                                (AccessID + ShiftID) + oLocalDtoLimitedManager.PersonID + (int)KS_Enum.fldAccessIDPersonelRelaysE;
                            break;

                        case WorkCalendarTypes.Day9HoursArmY:
                        case WorkCalendarTypes.Day9HoursArmYPlus1HBreak:
                            paramValue = (oLocalDtoLimitedManager.PersonID.Value + (AccessID + ShiftID));
                            retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                            && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDPersonelArmyDaily)));

                            retObj.editEnable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value) && (paramValue > toPersonID)
                            && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDPersonelArmyDaily + 1)));
                            retObj.adminSeeEnable =
                                (AccessID + ShiftID) + oLocalDtoLimitedManager.PersonID + (int)KS_Enum.fldAccessIDPersonelArmyDaily;
                            break;
                        // Same early exit as the manual-salary default: adminSeeEnable null and
                        // the final return is skipped.
                        default:
                            retObj.adminSeeEnable = null;
                            return retObj;

                    }
                    // Reached after any matched calendar group, so control goes on to the final
                    // return of retObj.
                    break;
                #endregion

                    #region غیبت ساعتی
                // Hourly absence uses AccessID itself as the width, ignores ShiftID, and forces
                // editEnable false whatever the flags are.
                case WFCardTypeEnum.wfHourlyAbsence:
                    retObj.editEnable = false;
                    // With AccessID 0, paramValue equals PersonID and the window from toPersonID +
                    // 1 to toPersonID is empty, so enable stays true for every toPersonID.
                    // Example: PersonID 100 and AccessID 10 give paramValue 110, and enable turns
                    // off for toPersonID 100 to 109.
                    paramValue = (oLocalDtoLimitedManager.PersonID.Value + (AccessID));
                    retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                    && (paramValue <= (toPersonID + AccessID)));
                    // The second plus is unary, so the sum is PersonID + 2 × AccessID, which is
                    // 120 in the example.
                    retObj.adminSeeEnable = AccessID + +oLocalDtoLimitedManager.PersonID + AccessID;
                    break;
                #endregion

                    #region استعلام حقوق پایه
                // Basic-salary inquiry follows the hourly-absence rules exactly: AccessID as
                // width, editEnable forced false, and adminSeeEnable equal to PersonID + 2 ×
                // AccessID.
                case WFCardTypeEnum.wFInquiryBasicsalary:
                    retObj.editEnable = false;
                    paramValue = (oLocalDtoLimitedManager.PersonID.Value + (AccessID));

                    retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                    && (paramValue <= (toPersonID + AccessID)));
                    retObj.adminSeeEnable = AccessID + +oLocalDtoLimitedManager.PersonID + AccessID;
                    break;
                #endregion

                    #region غیبت ساعتی/جمعی
                // Unlike hourly absence, editEnable here comes from its own window check instead
                // of being forced false.
                case WFCardTypeEnum.wFCollectiveAbsence:
                    paramValue = (oLocalDtoLimitedManager.PersonID.Value + (AccessID));

                    // Enable is off only when paramValue is above toPersonID and paramValue is at
                    // most toPersonID + AccessID.
                    retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                    && (paramValue <= (toPersonID + AccessID)));

                    // The edit check uses the collective-absence offset as its width instead of
                    // AccessID, so enable and edit can disagree for the same toPersonID.
                    retObj.editEnable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value) && (paramValue > toPersonID)
                    && (paramValue <=
                        (toPersonID + (int)KS_Enum.fldAccessIDPersonelCollectiveAbsence)));
                    // adminSeeEnable is PersonID + AccessID +
                    // fldAccessIDPersonelCollectiveAbsence, so it combines the caller's AccessID
                    // with the fixed offset the edit check uses.
                    retObj.adminSeeEnable =
                        AccessID + +oLocalDtoLimitedManager.PersonID + (int)KS_Enum.fldAccessIDPersonelCollectiveAbsence;
                    break;
                #endregion

                    #region مطالبات بیمه

                // editEnable ends up false on both inner paths, and both enable checks use
                // fldAccessIDFromInsurance as the width.
                case WFCardTypeEnum.wFCreditRequestForInsurance:
                    // For the two listed userkaraid values, the base is the fixed 868 instead of
                    // the manager's PersonID.
                    switch (oLocalDtoLimitedManager.userkaraid)
                    {
                        case 868:
                        case 869:
                            // Example: AccessID 3 gives paramValue 871 whatever the manager's
                            // PersonID is, so enable turns off for toPersonID from 871 −
                            // fldAccessIDFromInsurance up to 870.
                            paramValue = 868 + (AccessID);

                            retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                            && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDFromInsurance)));
                            retObj.editEnable = false;
                            break;
                        default:
                            retObj.editEnable = false;
                            paramValue = (oLocalDtoLimitedManager.PersonID.Value + (AccessID));
                            retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                            && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDFromInsurance)));
                            break;
                    }
                    // Set after the inner switch, so it uses the fixed 868 for every userkaraid;
                    // for the default path it therefore does not follow the PersonID base that
                    // paramValue used.
                    retObj.adminSeeEnable = (AccessID) + (int)KS_Enum.fldAccessIDFromInsurance + 868;
                    break;
                #endregion

                    #region برای درگیر کردن مدیر در درخواست هایی که استثنا موردی دارند
                // editEnable is forced false; enable uses fldAccessIDPersonelPlusProductivePerson
                // as the width, and adminSeeEnable is PersonID + AccessID + that offset.
                case WFCardTypeEnum.wFManagerInvolvementBenefitRequests:
                    retObj.editEnable = false;
                    paramValue = (oLocalDtoLimitedManager.PersonID.Value + (AccessID));

                    retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                    && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDPersonelPlusProductivePerson)));
                    retObj.adminSeeEnable =
                       AccessID + +oLocalDtoLimitedManager.PersonID + (int)KS_Enum.fldAccessIDPersonelPlusProductivePerson;
                    break;
                #endregion
                    #region مرخصی ساعتی

                // Hourly leave and hourly mission share one rule: the same width as manager
                // involvement for enable, and that width plus one for edit, without
                // adminViewEnable.
                case WFCardTypeEnum.wfHourlyLeave:
                case WFCardTypeEnum.wfHourlyMission:
                    paramValue = (oLocalDtoLimitedManager.PersonID.
                    Value + (AccessID));

                    retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                    && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDPersonelPlusProductivePerson)));


                    retObj.editEnable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value) && (paramValue > toPersonID)
                    && (paramValue <= (toPersonID + (int)KS_Enum.fldAccessIDPersonelPlusProductivePerson + 1)));
                    retObj.adminSeeEnable =
                       AccessID + +oLocalDtoLimitedManager.PersonID + (int)KS_Enum.fldAccessIDPersonelPlusProductivePerson;
                    break;
                #endregion
                // Promotion ignores AccessID and ShiftID; editEnable is false and adminSeeEnable
                // is the constant 111 regardless of the manager.
                case WFCardTypeEnum.WFPersonPromotion:
                    paramValue = (oLocalDtoLimitedManager.PersonID.
                    Value + 108);
                    // The else condition needs both paramValue > toPersonID and paramValue <=
                    // toPersonID, which cannot hold together, so it always yields true. Enable is
                    // false only when toPersonID is exactly PersonID + 108.
                    if (toPersonID == paramValue)
                        retObj.enable = false;
                    else
                        retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                        && (paramValue <= (toPersonID)));
                    retObj.editEnable = false;
                    retObj.adminSeeEnable = 111;
                    break;
                // Hire has the same shape with 173 in place of 108: enable is false only for
                // toPersonID equal to PersonID + 173, editEnable is false and adminSeeEnable is
                // 111.
                case WFCardTypeEnum.WFPersonHire:
                    paramValue = (oLocalDtoLimitedManager.PersonID.Value + 173);
                    if (toPersonID == paramValue)
                        retObj.enable = false;
                    else
                        retObj.enable = !((retObj.goToManagerEnable.Value || retObj.goToMeEnable.Value || retObj.adminViewEnable.Value) && (paramValue > toPersonID)
                        && (paramValue <= (toPersonID)));
                    retObj.editEnable = false;
                    retObj.adminSeeEnable = 111;

                    break;

                // Any other card type returns at once with adminSeeEnable null, matching the inner
                // calendar defaults.
                default:
                    retObj.adminSeeEnable = null;
                    return retObj;
            }
            #endregion 

            // Reached by every case that ends with break; the manual-salary returns and the
            // default exits above never get here.
            return retObj;
        }
    }
}
