namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// The members are bit values, but there is no Flags attribute, so ToString prints a plain
    /// number for combined values. 8 (AutoDalnoroView) sits out of order, between SelfService and
    /// CollectAttendance.
    /// </summary>
    public enum ExternalServiceTypeEnumeration : short
    {
        #region پر کاری

        /// <summary>
        /// Request
        /// </summary>
        RequestService = 1,

        /// <summary>
        /// HumanResource
        /// </summary>
        HumanResource = 2,

        #endregion

        #region خود اظهاری
        
        /// <summary>
        /// SelfService
        /// </summary>
        SelfService = 4,

        #endregion
        
        #region حضور و غیاب
        
        /// <summary>
        /// CollectAttendance
        /// </summary>
        CollectAttendance = 16,
        
        #endregion

        #region حقوق و دستمزد
        
        /// <summary>
        /// PayrollService
        /// </summary>
        PayrollService = 32,
        
        #endregion

        #region بهداشت غذا
        
        /// <summary>
        /// AutoDalnoroView
        /// </summary>
        AutoDalnoroView = 8,
        
        #endregion
     
        #region سنجش رضایت
        
        /// <summary>
        /// 64 and 128 continue the power-of-two series, so they can be ORed with the other members.
        /// </summary>
        SurveyService =64,
        
        #endregion

        #region سرویس پیامک
        
        Sms=128

        #endregion

    }
}
