/*
 * Review outcomes start at 1, so Rejected is 2, FinalApproved 3 and None 4.
 */
namespace WorkFlows.Model
{
    public enum ReviewStatusEnum
    {
       
        Approved = 1,
        Rejected,
        FinalApproved ,
        None
    }
}
