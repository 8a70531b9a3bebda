/*
 * Defines numeric codes for feedback priority and type, history access and username composition;
 * only UserAccessToHistoryEnum has a 0 member, so its default value is NotLimited.
 */
namespace Dalnoro.Web.Models
{
    public enum FeedbackPriorityEnum
    {
        Normal = 1,
        Important = 2,
        VeryImportant = 3
    }

    public enum FeedbackTypeEnum
    {
        Suggestion = 1,
        Complaint = 2,
        Bug = 3
    }

    public enum UserAccessToHistoryEnum
    {
        NotLimited = 0,
        Limited = 1
    }

    public enum UsernameCombineEnum
    {
        PersNo = 1,
        NationalId = 2,
        EmpNo = 3
    }
}
