/*
 * Short-valued request states; the value 5 is skipped between MoveUp and Review.
 */
namespace WorkFlows.Model
{
    public enum RequestStatusEnum : short
    {
        All = -1,
        InProgress = 0,
        Approve = 1,
        Reject = 2,
        Expire = 3,
        MoveUp = 4,
        Review = 6

    }
}
