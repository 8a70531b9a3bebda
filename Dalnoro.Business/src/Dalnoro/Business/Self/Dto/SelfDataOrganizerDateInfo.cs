using MD.PersianDateTime;

namespace Dalnoro.Business.Self.Dto
{
    /// <summary>
    /// Holds month boundaries and the requested range as Persian calendar dates. None of the values
    /// is checked against the others here.
    /// </summary>
    public class SelfDataOrganizerDateInfo
    {
        /// <summary>
        ///  این تاریخ برای زمانی است که فقط ماهیانه در نظر گرفته می شود
        /// </summary>
        public PersianDateTime StartDateOfMonthForStartDateMonth { get; set; }
        public PersianDateTime StartDateOfMonthForMonth { get; set; }
        public PersianDateTime EndDateOfMonthForMonth { get; set; }
        public PersianDateTime StartDate { get; set; }
        public PersianDateTime EndDate { get; set; }
    }
}
