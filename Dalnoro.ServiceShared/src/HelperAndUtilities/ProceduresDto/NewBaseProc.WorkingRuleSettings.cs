/*
 * Gives derived procedure classes typed, read-write access to the calculation's rule settings.
 * Each protected property holds no state of its own: both accessors walk
 * employeeWorkData.calculationWorkParameter.arguments on every use and call the Get or Set method
 * named after the property. Reading a setting always returns what the arguments object currently
 * holds, and assigning one writes straight into that object, so every later reader of it sees the
 * new value. If any link of that chain is a null reference, any property here throws
 * NullReferenceException.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {

        /// <summary>
        /// کاربر کارشناس علی رقم درخواستهای فردی را مجاز به اعمال نموده است
        /// </summary>
        protected bool Fard_Abs_T
        {
            // No check or conversion happens in either accessor, so the value returned is whatever
            // the arguments object stores, and an assigned value is stored as given. Because the
            // chain is walked afresh on each access, replacing employeeWorkData or its
            // calculationWorkParameter mid-calculation makes later reads and writes go to the new
            // arguments object.
            get => employeeWorkData.calculationWorkParameter.arguments.GetFard_Abs_T();
            set => employeeWorkData.calculationWorkParameter.arguments.SetFard_Abs_T(value);
        }

        /// <summary>
        /// کاربر کارشناس برای درخواستهایی که تعداد روز آنها با تعداد ساعت همخوانی ندارد سیستم را مجاز به آصالح دستی نموده است
        /// </summary>
        protected bool Fard_AbsntPartTime
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetFard_AbsntPartTime();
            set => employeeWorkData.calculationWorkParameter.arguments.SetFard_AbsntPartTime(value);
        }

        /// <summary>
        /// Like the other flags here, this is a plain bool, and this class keeps no default of its
        /// own. A read before any assignment returns whatever the arguments object starts with.
        /// </summary>
        protected bool Nowbat_Need
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetNowbat_Need();
            set => employeeWorkData.calculationWorkParameter.arguments.SetNowbat_Need(value);
        }

        /// <summary>
        /// حداقل شیفت نوبت کاری
        /// </summary>
        protected int Min_Nbt_Sh
        {
            // The int is passed through with no range check, so zero or a negative value reaches
            // the arguments object unchanged.
            get => employeeWorkData.calculationWorkParameter.arguments.GetMin_Nbt_Sh();
            set => employeeWorkData.calculationWorkParameter.arguments.SetMin_Nbt_Sh(value);
        }

        /// <summary>
        /// Peldavia_Haft and the nine Peldavia_ properties after it each forward to their own
        /// Get/Set pair. Adding another such property here compiles only if the arguments type has
        /// the matching pair of methods.
        /// </summary>
        protected bool Peldavia_Haft
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetPeldavia_Haft();
            set => employeeWorkData.calculationWorkParameter.arguments.SetPeldavia_Haft(value);
        }

        protected bool Peldavia_Mors
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetPeldavia_Mors();
            set => employeeWorkData.calculationWorkParameter.arguments.SetPeldavia_Mors(value);
        }

        protected bool Peldavia_Bh
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetPeldavia_Bh();
            set => employeeWorkData.calculationWorkParameter.arguments.SetPeldavia_Bh(value);
        }

        protected bool Peldavia_Abs
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetPeldavia_Abs();
            set => employeeWorkData.calculationWorkParameter.arguments.SetPeldavia_Abs(value);
        }

        protected bool Peldavia_S_Abs
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetPeldavia_S_Abs();
            set => employeeWorkData.calculationWorkParameter.arguments.SetPeldavia_S_Abs(value);
        }

        protected bool Peldavia_Bim
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetPeldavia_Bim();
            set => employeeWorkData.calculationWorkParameter.arguments.SetPeldavia_Bim(value);
        }

        protected bool Peldavia_S_Mor
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetPeldavia_S_Mor();
            set => employeeWorkData.calculationWorkParameter.arguments.SetPeldavia_S_Mor(value);
        }

        protected bool Peldavia_S_Bh
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetPeldavia_S_Bh();
            set => employeeWorkData.calculationWorkParameter.arguments.SetPeldavia_S_Bh(value);
        }

        protected bool Peldavia_Za
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetPeldavia_Za();
            set => employeeWorkData.calculationWorkParameter.arguments.SetPeldavia_Za(value);
        }

        protected bool Peldavia_Este
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetPeldavia_Este();
            set => employeeWorkData.calculationWorkParameter.arguments.SetPeldavia_Este(value);
        }

        /// <summary>
        /// DayProc, MonthProc, InProc and OutProc are four independent bools. Nothing in this class
        /// keeps them consistent with one another, so assigning one does not touch the others here.
        /// </summary>
        protected bool DayProc
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetDayProc();
            set => employeeWorkData.calculationWorkParameter.arguments.SetDayProc(value);
        }

        protected bool MonthProc
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetMonthProc();
            set => employeeWorkData.calculationWorkParameter.arguments.SetMonthProc(value);
        }

        protected bool InProc
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetInProc();
            set => employeeWorkData.calculationWorkParameter.arguments.SetInProc(value);
        }

        protected bool OutProc
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetOutProc();
            set => employeeWorkData.calculationWorkParameter.arguments.SetOutProc(value);
        }

        /// <summary>
        /// Time_Service is an int while Nof_Service is a short, so the two cannot be assigned to
        /// each other without a cast.
        /// </summary>
        protected int Time_Service
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetTime_Service();
            set => employeeWorkData.calculationWorkParameter.arguments.SetTime_Service(value);
        }

        /// <summary>
        /// A caller holding an int must cast to short. Outside a checked context, values beyond
        /// -32768..32767 wrap: for example, (short)40000 becomes -25536. Inside a checked context,
        /// the same cast throws OverflowException.
        /// </summary>
        protected short Nof_Service
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetNof_Service();
            set => employeeWorkData.calculationWorkParameter.arguments.SetNof_Service(value);
        }

        protected bool F_C_Delay
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetF_C_Delay();
            set => employeeWorkData.calculationWorkParameter.arguments.SetF_C_Delay(value);
        }

        protected bool Abs_S_Mor
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetAbs_S_Mor();
            set => employeeWorkData.calculationWorkParameter.arguments.SetAbs_S_Mor(value);
        }

        protected bool Mor_Adi_K
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetMor_Adi_K();
            set => employeeWorkData.calculationWorkParameter.arguments.SetMor_Adi_K(value);
        }

        /// <summary>
        /// These two flags are only stored and read through this class. Any effect they have comes
        /// from the code that reads them.
        /// </summary>
        protected bool BackupOnServer
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetBackupOnServer();
            set => employeeWorkData.calculationWorkParameter.arguments.SetBackupOnServer(value);
        }

        protected bool RelationDataBase
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetRelationDataBase();
            set => employeeWorkData.calculationWorkParameter.arguments.SetRelationDataBase(value);
        }

        /// <summary>
        /// Inc_Work is an int with no bounds applied here.
        /// </summary>
        protected int Inc_Work
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetInc_Work();
            set => employeeWorkData.calculationWorkParameter.arguments.SetInc_Work(value);
        }

        /// <summary>
        /// MonthAbsJobran (int) and MonthAbsJobranType (short) are separate settings, so assigning
        /// one leaves the other as it was in this class. The same holds for the DailyDelayJobran
        /// pair below.
        /// </summary>
        protected int MonthAbsJobran
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetMonthAbsJobran();
            set => employeeWorkData.calculationWorkParameter.arguments.SetMonthAbsJobran(value);
        }

        protected short MonthAbsJobranType
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetMonthAbsJobranType();
            set => employeeWorkData.calculationWorkParameter.arguments.SetMonthAbsJobranType(value);
        }

        protected int DailyDelayJobran
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetDailyDelayJobran();
            set => employeeWorkData.calculationWorkParameter.arguments.SetDailyDelayJobran(value);
        }

        protected short DailyDelayJobranType
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetDailyDelayJobranType();
            set => employeeWorkData.calculationWorkParameter.arguments.SetDailyDelayJobranType(value);
        }

        /// <summary>
        /// Nega_Mor is an int that is passed through unchanged.
        /// </summary>
        protected int Nega_Mor
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetNega_Mor();
            set => employeeWorkData.calculationWorkParameter.arguments.SetNega_Mor(value);
        }

        /// <summary>
        /// Breakfast_S through Diner_E are six separate ints. No ordering between the _S and _E
        /// value of a pair is checked here, so a pair with _S greater than _E is stored as given.
        /// </summary>
        protected int Breakfast_S
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetBreakfast_S();
            set => employeeWorkData.calculationWorkParameter.arguments.SetBreakfast_S(value);
        }

        protected int Breakfast_E
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetBreakfast_E();
            set => employeeWorkData.calculationWorkParameter.arguments.SetBreakfast_E(value);
        }

        protected int Lunch_S
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetLunch_S();
            set => employeeWorkData.calculationWorkParameter.arguments.SetLunch_S(value);
        }

        protected int Lunch_E
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetLunch_E();
            set => employeeWorkData.calculationWorkParameter.arguments.SetLunch_E(value);
        }

        protected int Diner_S
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetDiner_S();
            set => employeeWorkData.calculationWorkParameter.arguments.SetDiner_S(value);
        }

        protected int Diner_E
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetDiner_E();
            set => employeeWorkData.calculationWorkParameter.arguments.SetDiner_E(value);
        }

        /// <summary>
        /// Max_Mo_Sha is an int with no upper or lower limit enforced in this class.
        /// </summary>
        protected int Max_Mo_Sha
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetMax_Mo_Sha();
            set => employeeWorkData.calculationWorkParameter.arguments.SetMax_Mo_Sha(value);
        }

        protected bool Mor_S_HolidayW
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetMor_S_HolidayW();
            set => employeeWorkData.calculationWorkParameter.arguments.SetMor_S_HolidayW(value);
        }

        /// <summary>
        /// OneCardAbsType is a short, so the wrapping rule described for Nof_Service applies when
        /// an int is cast in.
        /// </summary>
        protected short OneCardAbsType
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetOneCardAbsType();
            set => employeeWorkData.calculationWorkParameter.arguments.SetOneCardAbsType(value);
        }

        /// <summary>
        /// RestingEzIsValid and RestingMorIsValid are two independent bools, each with its own
        /// accessor pair.
        /// </summary>
        protected bool RestingEzIsValid
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetRestingEzIsValid();
            set => employeeWorkData.calculationWorkParameter.arguments.SetRestingEzIsValid(value);
        }

        protected bool RestingMorIsValid
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetRestingMorIsValid();
            set => employeeWorkData.calculationWorkParameter.arguments.SetRestingMorIsValid(value);
        }

        /// <summary>
        /// InvalidMonthToEdit is an int; this class does not check it against any month range.
        /// </summary>
        protected int InvalidMonthToEdit
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetInvalidMonthToEdit();
            set => employeeWorkData.calculationWorkParameter.arguments.SetInvalidMonthToEdit(value);
        }

        /// <summary>
        /// ایا جای در اضافه کاری روزانه محاسبه شود
        /// </summary>
        protected bool DailyOverType
        {
            // Despite the Type in its name, this setting is a bool with only two states, unlike
            // the short-valued *_Type properties.
            get => employeeWorkData.calculationWorkParameter.arguments.GetDailyOverType();
            set => employeeWorkData.calculationWorkParameter.arguments.SetDailyOverType(value);
        }

        protected short ServiceAssianment
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetServiceAssianment();
            set => employeeWorkData.calculationWorkParameter.arguments.SetServiceAssianment(value);
        }

        /// <summary>
        /// The property name already begins with Get, so its accessors are GetGetMazadDay and
        /// SetGetMazadDay. Because a type cannot hold a property and a method with the same name,
        /// no part of this partial class can declare a method called GetMazadDay.
        /// </summary>
        protected short GetMazadDay
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetGetMazadDay();
            set => employeeWorkData.calculationWorkParameter.arguments.SetGetMazadDay(value);
        }

        /// <summary>
        /// RasmiMissionOvertime is an int and is passed through with no conversion.
        /// </summary>
        protected int RasmiMissionOvertime
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetRasmiMissionOvertime();
            set => employeeWorkData.calculationWorkParameter.arguments.SetRasmiMissionOvertime(value);
        }

        /// <summary>
        /// HolidayW_Type is a short, and this class accepts any short value for it.
        /// </summary>
        protected short HolidayW_Type
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetHolidayW_Type();
            set => employeeWorkData.calculationWorkParameter.arguments.SetHolidayW_Type(value);
        }

        /// <summary>
        /// DayEzRounding is a short that is forwarded as is; any rounding it names is applied by
        /// whatever code reads it, not here.
        /// </summary>
        protected short DayEzRounding
        {
            get => employeeWorkData.calculationWorkParameter.arguments.GetDayEzRounding();
            set => employeeWorkData.calculationWorkParameter.arguments.SetDayEzRounding(value);
        }

    }
}
