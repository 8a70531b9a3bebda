namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// How a branch card is charged, as stored in its R_S_Type: zero is a timer and this value a
    /// card that is both timer and counter (CardTimerCounterEnumeration.Both).
    /// </summary>
    public enum ChargeTypeEnumeration : short
    {
        Both = 2
    }
}
