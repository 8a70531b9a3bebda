/*
 * Builds a status text message for a workflow request and passes it to ShortMessageComponent for
 * sending. The accept code, and for AcceptCodeEnum.None the isFinalApproved flag, pick two status
 * phrases. The first phrase ends the body's date clause and the second becomes the message type
 * key. The body is a formatted header followed by a clause chosen by request.Action. The method
 * returns false for an unhandled accept code or any caught exception, and true otherwise,
 * including when an over-long message is skipped.
 */
namespace Dalnoro.Business.Workflow.EntityComponents
{
    #region Using References
    using System;
    using System.Collections.Generic;
    using global::Dalnoro.Business.Dalnoro.EntityComponents;
    using global::Dalnoro.Business.Shared.Components;
    using global::Dalnoro.SharedConcepts.GeneralDefinitions;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
    using MD.PersianDateTime;
    using System.Linq;
    using System.Text;
    using global::Dalnoro.SharedConcepts.ExternalResources;
    using Newtonsoft.Json;
    #endregion Using References

    public partial class RequestComponent : BaseComponent
    {
        /// <summary>
        /// SendSms does not decide whether a message goes out; it is only copied into
        /// SaveEvenNoSmsNumber on the outgoing content.
        /// </summary>
        public bool SendSMS(RequestForSMSDto request, bool? isFinalApproved, short acceptCode ,bool SendSms)
        {
            string actionStatus1;
            string actionStatus2;
            string person = request.Gender == GenderEnum.Male ? "جناب آقای" : "سرکار خانم";
            StringBuilder message;
            // Every handled case assigns both phrases, and the default case returns before they
            // are read, so the message is only built for the three known codes.
            switch ((AcceptCodeEnum)acceptCode)
            {
                case AcceptCodeEnum.WillBeCanceled:

                    actionStatus1 = "ابطال گردید";
                    actionStatus2 = "ابطال " + request.RequestTypeTitle;
                    break;
                case AcceptCodeEnum.RejectCancled:

                    actionStatus1 = "ابطال نگردید";
                    actionStatus2 = "عدم ابطال " + request.RequestTypeTitle;
                    break;
                // isFinalApproved is read three ways: true and false each pick their own pair, and
                // null falls to the last pair, used when no approval decision exists.
                case AcceptCodeEnum.None:
                    if (isFinalApproved == true)
                    {

                        actionStatus1 = "تایید گردید";
                        actionStatus2 = "تایید " + request.RequestTypeTitle;

                    }
                    else if (isFinalApproved == false)
                    {
                        actionStatus1 = "تایید نشد";
                        actionStatus2 = "عدم تایید " + request.RequestTypeTitle;
                    }
                    else
                    {

                        actionStatus1 = "ثبت گردید";
                        actionStatus2 = "ثبت " + request.RequestTypeTitle;
                    }
                    break;
                default:
                    return false;
            }

            // Placeholders 0 and 3 become line breaks, 1 the salutation chosen by Gender, 2
            // FamilyName, 4 RequestTypeTitle and 5 Code.
            string content = "سامانه حضور و غیاب کارا{0}{1} {2}{3}درخواست {4} بشماره {5} ";

            message = new StringBuilder(string.Format(content,
                     Environment.NewLine, person, request.FamilyName,
                     Environment.NewLine, request.RequestTypeTitle, request.Code));


            switch ((ActionEnum)request.Action)
            {

                // Ontime and any unlisted action add only a line break, so actionStatus1 never
                // appears in their body.
                case ActionEnum.Ontime:
                    message.AppendLine();
                    break;
                case ActionEnum.Mission:
                    // FirstDate is shown as a short date in the Persian calendar through
                    // PersianDateTime.
                    message.Append("در تاریخ " + new PersianDateTime(request.FirstDate).ToShortDateString() + " " + actionStatus1);
                    break;

                case ActionEnum.Overtimeabsence:
                    message.Append("برای تاریخ " + new PersianDateTime(request.FirstDate).ToShortDateString() + " " + actionStatus1);
                    break;

                case ActionEnum.EarlyExit:
                    message.Append("برای تاریخ " + new PersianDateTime(request.FirstDate).ToShortDateString() + " از ساعت " + request.FirstTime.ToShortTimeString() + " به " + request.SecondTime.ToShortTimeString() + " " + actionStatus1);
                    break;
                case ActionEnum.OutOfOfficeWork:
                case ActionEnum.OverTime:
                case ActionEnum.UnauthorizedAbsence:
                case ActionEnum.Odd:
                    message.Append("برای تاریخ " + new PersianDateTime(request.FirstDate).ToShortDateString() + " ساعت " + request.FirstTime.ToShortTimeString() + " " + actionStatus1);
                    break;
                case ActionEnum.OvertimeLate:
                case ActionEnum.Nighttime:
                case ActionEnum.Late:
                    // When SecondDate is null nothing is appended, so the body ends after the
                    // header with no status phrase.
                    if (request.SecondDate != null)
                    {
                        message.Append("از تاریخ " + new PersianDateTime(request.FirstDate).ToShortDateString() + " الی " + new PersianDateTime(request.SecondDate.Value).ToShortDateString() + " " + actionStatus1);
                    }
                    break;
                case ActionEnum.Februognoon:
                    // Duration is appended in its default string form, with no formatting.
                    message.Append("برای تاریخ " + new PersianDateTime(request.FirstDate).ToShortDateString() + " به مدت ساعت " + request.Duration + " " + actionStatus1);
                    break;

                default:
                    message.AppendLine();
                    break;


            }
            DtoShortMessageContent shortMessage;
            // An exception thrown while building the content or inside SendShortMessage is caught
            // below and turned into false.
            try
            {
                // Only a message of 880 characters or fewer reaches the sending branch. Longer
                // ones return true here.
                if (message.Length > 880)
                {
                    return true;
                }
                else
                {
                    var shortCotent = new DtoShortMessageContent();

                    var destination = new List<string>();
                    int id = request.ParentStaffId;
                    // The single recipient is the request's ParentStaffId written as decimal text,
                    // not a phone number.
                    destination.Add(id.ToString());
                    shortCotent.RecieptNumbers = destination;

                    shortCotent.MessageBody = message.ToString();
                    shortCotent.SaveEvenNoSmsNumber = SendSms;
                    // actionStatus2 combines the status word with RequestTypeTitle, so the type
                    // key differs for each request type.
                    shortCotent.SmsTypeKey = actionStatus2;
                    shortMessage = shortCotent;
                    // The component is built with this as its argument and is disposed as soon as
                    // the one-item list has been sent.
                    using (var smsComp = new ShortMessageComponent(this))
                    {
                        List<DtoShortMessageContent> shortMessages = new List<DtoShortMessageContent>();
                        shortMessages.Add(shortMessage);
                        smsComp.SendShortMessage(shortMessages);

                    }
                    
                    // True here only means SendShortMessage returned without throwing; its own
                    // result is not checked.
                    return true;
                }
            }
            catch (Exception)
            {

                return false;
            }

        }
    }
}
