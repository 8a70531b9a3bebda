using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmpShiftCopyFilter
    {
        public int SourceEmployeeNumber { get; set; }

        /// <summary>
        /// Copying starts from this Persian calendar date.
        /// </summary>
        public PersianDateTime DateForStartCopy { get; set; }

        /// <summary>
        /// اگر مقدار دهی شده باشد روستر به همه اعمال شده و نیاز به نوبت های کاری ندارد.
        /// درضورتی که نال باشد فقط به آن ها اعمال می شود که نوبت های کاری یکسانی با کارمند منبع داشته باشند 
        /// </summary>
        public bool CopyForAllWithoutCalendar { get; set; }
    }
}
