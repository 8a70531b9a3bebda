using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// Software real mode based on. 
    /// </summary>
    public enum SelfSoftwareTypeEnumeration : int
    {
        /// <summary>
        /// نرم افزار مستقل
        /// وابسته به کارا و پی کارا
        /// </summary>
        Independent = 0,

        /// <summary>
        /// وابسته به کارا
        /// </summary>
        DalnoroConnected = 1,

        /// <summary>
        /// وابسته به پی کارا
        /// </summary>
        ZaltaVelConnected = 2
    }

    /// <summary>
    /// Software services and options
    /// </summary>
    [Flags]
    public enum SelfOptionEnumeration : short
    {
        /// <summary>
        /// حقوق و دستمزد
        /// </summary>
        Credit = 1,
        /// <summary>
        /// نیم پرس
        /// </summary>
        HalfPors = 2,
        /// <summary>
        /// پیش فروش
        /// </summary>
        Presale = 4,
        /// <summary>
        /// پزشکی
        /// </summary>
        Health = 8,
        /// <summary>
        /// اپلیکشن
        /// </summary>
        MobileApp = 16,
        /// <summary>
        /// پیامک
        /// </summary>
        ShortMessage = 32,
        /// <summary>
        /// تعداد قرارداد بیشتر
        /// </summary>
        MoreContract = 64
    }
}
