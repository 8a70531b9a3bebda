namespace WorkFlows.Model
{
    /// <summary>
    /// Zero means success and failures are negative. New codes continue downward.
    /// </summary>
    public enum RequestSaveErrorEnum
    {
        Seccess = 0,
        UnSeccess = -1,
        NotExistManager = -2,
        Opportunity = -3,
        LimitDuration = -4,
        LimitCountDay= -5,
        Revoke = -6,
        Delete = -7,
        ExpireDate = -8, 
        NotPermisionForNextTime= -9,
        Duplicate= -10,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        DayIsBlocked = -11
    }
}
