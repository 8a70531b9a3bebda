namespace WorkFlows.Model
{
    /// <summary>
    /// Implicit values from 0 in declaration order, so new members belong at the end.
    /// </summary>
    public enum PageModeEnum
    {
        View , Insert, Edit , Delete, ReadOnly , 
        /// <summary>
        /// توانایی اصلاح بدون حذف
        /// </summary>
        NoDelete
    }
}
