/*
 * Holds two types. NewWorkDataParamFileMonthly extends NewParamFileMonthly and adds nothing.
 * NewWorkDataParamFileMonthlyDayRelatedInfo stands alone and holds integer branch code, year,
 * month, H_S_Time and H_E_Time.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewWorkDataParamFileMonthly : NewParamFileMonthly
    {
        public NewWorkDataParamFileMonthly()
        {

        }
    }
    /// <summary>
    /// Not derived from NewParamFileMonthly. Each field is a plain integer with no range check, so
    /// zero stands until set.
    /// </summary>
    public class NewWorkDataParamFileMonthlyDayRelatedInfo
    {
        int _branchCode;
        public int BranchCode
        {
            get { return _branchCode; }
            set { _branchCode = value; }
        }

        int _year;
        public int Year
        {
            get { return _year; }
            set { _year = value; }
        }

        int _month;
        public int Month
        {
            get { return _month; }
            set { _month = value; }
        }
        int _h_S_Time;
        public int H_S_Time
        {
            get { return _h_S_Time; }
            set { _h_S_Time = value; }
        }

        int _h_E_Time;
        public int H_E_Time
        {
            get { return _h_E_Time; }
            set { _h_E_Time = value; }
        }
        public NewWorkDataParamFileMonthlyDayRelatedInfo()
        {

        }
    }
}
