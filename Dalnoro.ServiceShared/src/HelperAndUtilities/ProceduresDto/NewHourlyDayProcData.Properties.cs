/*
 * Presents one employee's daily work record as a flat set of named integer and flag properties for
 * an hourly day procedure. Read-only properties forward to the EmployeeWorkData object given to
 * the constructor on every read, so changes made to that object later show up here. Settable
 * properties are plain backing fields that start at zero or false and hold only what calling code
 * writes. No code in this class reads them back except their own getters. Two settable groups
 * behave differently: C_BreakFast and C_Lunch share one value, and many int setters keep only the
 * low byte of what they are given.
 */
using System;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    /// <summary>
    /// EmployeeWorkData, EmployeeGrpCodeNumbers and validateIfNull are used here but not declared
    /// in this class, so they come from NewHourlyBaseProc or one of its ancestors.
    /// </summary>
    public class NewHourlyDayProcData : NewHourlyBaseProc
    {
        /// <summary>
        /// The constructor only passes the work data to the base constructor and performs no check
        /// of its own. Every forwarding getter below depends on whatever the base constructor
        /// stores.
        /// </summary>
        public NewHourlyDayProcData(NewCalculationHourlyEmployeeWorkData employeeWorkData)
            : base(employeeWorkData)
        {
        }

        /// <summary>
        /// Returned as long, unlike the other identifiers, which are int or int?, because
        /// EmployeeNumber is read without conversion.
        /// </summary>
        public long C_Emp_No
        {
            get
            {
                return EmployeeWorkData.EmployeeNumber;
            }

        }

        /// <summary>
        /// The Persian date is copied into a local and converted with ToInt on each read. Nothing
        /// is cached, so repeated reads redo the conversion against the current EmpDate.
        /// </summary>
        public int C_Date
        {
            get
            {
                PersianDateTime currDateTime = this.EmployeeWorkData.EmpDate;
                return currDateTime.ToInt();
            }
        }

        /// <summary>
        /// This and C_Sec_No and Servic_No are nullable and pass null straight through; a caller
        /// that needs an int must handle the missing case itself.
        /// </summary>
        public int? C_Pos_No
        {
            get
            {
                return EmployeeWorkData.CurrentEmploymentPosition;
            }
        }

        /// <summary>
        /// Each of the five group getters reads one fixed position of EmployeeGrpCodeNumbers, 0
        /// through 4, and passes it through validateIfNull to get a non-nullable int. Grp1_No maps
        /// to position 0 and Grp5_No to position 4.
        /// </summary>
        public int Grp1_No
        {
            get
            {

                return validateIfNull(EmployeeGrpCodeNumbers[0]);
            }
        }
        public int Grp2_No
        {
            get
            {

                return validateIfNull(EmployeeGrpCodeNumbers[1]);
            }
        }
        public int Grp3_No
        {
            get
            {

                return validateIfNull(EmployeeGrpCodeNumbers[2]);
            }
        }
        public int Grp4_No
        {
            get
            {

                return validateIfNull(EmployeeGrpCodeNumbers[3]);
            }
        }
        /// <summary>
        /// Grp5_No reads the last of the five fixed positions, index 4, so reading it needs
        /// EmployeeGrpCodeNumbers to reach that index.
        /// </summary>
        public int Grp5_No
        {
            get
            {

                return validateIfNull(EmployeeGrpCodeNumbers[4]);
            }
        }

        /// <summary>
        /// The section number comes from CurrentUnit on the work data; the property name and the
        /// source member differ, so search by CurrentUnit when tracing where the value is set.
        /// </summary>
        public int? C_Sec_No
        {
            get
            {
                return EmployeeWorkData.CurrentUnit;
            }
        }

        public int? Servic_No
        {
            get
            {
                return EmployeeWorkData.EmployeeServiceNumber;
            }
        }

        /// <summary>
        /// Returned as the raw int held by the work data; no mapping of its values is done here.
        /// </summary>
        public int Emp_Sex
        {
            get
            {
                return EmployeeWorkData.EmployeeSex;
            }
        }

        /// <summary>
        /// SpecCode1Value through SpecCode10Value form ten parallel pass-throughs, each reading the
        /// same-numbered member of the work data with no conversion.
        /// </summary>
        public int SpecCode1Value
        {
            get
            {
                return EmployeeWorkData.SpecCode1Value;
            }
        }
        public int SpecCode2Value
        {
            get
            {
                return EmployeeWorkData.SpecCode2Value;

            }
        }
        public int SpecCode3Value
        {
            get
            {
                return EmployeeWorkData.SpecCode3Value;

            }
        }
        public int SpecCode4Value
        {
            get
            {
                return EmployeeWorkData.SpecCode4Value;

            }
        }
        public int SpecCode5Value
        {
            get
            {
                return EmployeeWorkData.SpecCode5Value;

            }
        }
        public int SpecCode6Value
        {
            get
            {
                return EmployeeWorkData.SpecCode6Value;

            }
        }
        public int SpecCode7Value
        {
            get
            {
                return EmployeeWorkData.SpecCode7Value;

            }
        }
        public int SpecCode8Value
        {
            get
            {
                return EmployeeWorkData.SpecCode8Value;

            }
        }
        public int SpecCode9Value
        {
            get
            {
                return EmployeeWorkData.SpecCode9Value;
            }
        }
        public int SpecCode10Value
        {
            get
            {
                return EmployeeWorkData.SpecCode10Value;
            }
        }

        /// <summary>
        /// Plain forward of the branch code as held on the work data.
        /// </summary>
        public int BranchCode
        {
            get
            {
                return EmployeeWorkData.BranchCode;
            }
        }
        /// <summary>
        /// Reads DaySerNo from the work data. No_Emp_Days further down reads a different member,
        /// Day_Ser_No, so the two properties can return different numbers.
        /// </summary>
        public int Day_Ser_No
        {
            get
            {
                return EmployeeWorkData.DaySerNo;
            }
        }

        public int MorMamType
        {
            get
            {
                return EmployeeWorkData.MorMamType;
            }
        }
        /// <summary>
        /// P_DayIndex is taken as stored on the work data, while C_DayIndex below is computed on
        /// each read from DayTransactionDate. The two are never compared or reconciled in this
        /// class.
        /// </summary>
        public int P_DayIndex
        {
            get
            {
                return EmployeeWorkData.P_DayIndex;
            }
        }
        /// <summary>
        /// The weekday of DayTransactionDate is turned into an int with ToInt on every read, so the
        /// result follows any change to that date.
        /// </summary>
        public int C_DayIndex
        {
            get
            {
                return EmployeeWorkData.DayTransactionDate.DayOfWeek.ToInt();
            }
        }

        /// <summary>
        /// Nof_5Shanb, Nof_Friday, Nof_Holiday and ToT_Days forward day counts from the work data
        /// unchanged; ToT_Days reads the member TotDay.
        /// </summary>
        public int Nof_5Shanb
        {
            get
            {
                return EmployeeWorkData.Nof_5Shanb;
            }
        }
        public int Nof_Friday
        {
            get
            {
                return EmployeeWorkData.Nof_Friday;
            }
        }
        public int Nof_Holiday
        {
            get
            {
                return EmployeeWorkData.Nof_Holiday;
            }
        }
        public int ToT_Days
        {
            get
            {
                return EmployeeWorkData.TotDay;
            }
        }

        /// <summary>
        /// From here the class holds its own state: each settable property wraps a private field
        /// that starts at the type default, 0 or false, until a caller assigns it.
        /// </summary>
        private int _breakFastTimeHozor;
        public int BreakFastTimeHozor
        {
            get
            {
                return _breakFastTimeHozor;
            }
            set
            {
                _breakFastTimeHozor = value;
            }
        }

        private int _lunchTimeHozor;
        public int LunchTimeHozor
        {
            get
            {
                return _lunchTimeHozor;
            }
            set
            {
                _lunchTimeHozor = value;
            }
        }

        private int _dinnerTimeHozor;
        public int DinnerTimeHozor
        {
            get
            {
                return _dinnerTimeHozor;
            }
            set
            {
                _dinnerTimeHozor = value;
            }
        }

        /// <summary>
        /// The Mo_S_ group stores full int values with no truncation, unlike the Mo_R_ group
        /// further down.
        /// </summary>
        private int _mo_S_Sha;
        public int Mo_S_Sha
        {
            get
            {
                return _mo_S_Sha;
            }
            set
            {
                _mo_S_Sha = value;
            }
        }

        private int _mo_S_Var;
        public int Mo_S_Var
        {
            get
            {
                return _mo_S_Var;
            }
            set
            {
                _mo_S_Var = value;
            }
        }

        private int _mo_S_Ba1;
        public int Mo_S_Ba1
        {
            get
            {
                return _mo_S_Ba1;
            }
            set
            {
                _mo_S_Ba1 = value;
            }
        }

        private int _mo_S_Ba2;
        public int Mo_S_Ba2
        {
            get
            {
                return _mo_S_Ba2;
            }
            set
            {
                _mo_S_Ba2 = value;
            }
        }

        private int _mo_S_Bh1;
        public int Mo_S_Bh1
        {
            get
            {
                return _mo_S_Bh1;
            }
            set
            {
                _mo_S_Bh1 = value;
            }
        }

        private int _mo_S_Bh2;
        public int Mo_S_Bh2
        {
            get
            {
                return _mo_S_Bh2;
            }
            set
            {
                _mo_S_Bh2 = value;
            }
        }

        private int _mo_S_Bh3;
        public int Mo_S_Bh3
        {
            get
            {
                return _mo_S_Bh3;
            }
            set
            {
                _mo_S_Bh3 = value;
            }
        }

        private int _mo_S_Jan;
        public int Mo_S_Jan
        {
            get
            {
                return _mo_S_Jan;
            }
            set
            {
                _mo_S_Jan = value;
            }
        }


        private int _mo_S_Tahs;
        public int Mo_S_Tahs
        {
            get
            {
                return _mo_S_Tahs;
            }
            set
            {
                _mo_S_Tahs = value;
            }
        }

        /// <summary>
        /// Ma_Saat1 through Ma_Saat6 are independent of TMa_Saat1 through TMa_Saat6 below. Nothing
        /// here copies or adds one into the other, so any link between them must be kept by the
        /// caller.
        /// </summary>
        private int _ma_Saat1;
        public int Ma_Saat1
        {
            get
            {
                return _ma_Saat1;
            }
            set
            {
                _ma_Saat1 = value;
            }
        }

        private int _ma_Saat2;
        public int Ma_Saat2
        {
            get
            {
                return _ma_Saat2;
            }
            set
            {
                _ma_Saat2 = value;
            }
        }

        private int _ma_Saat3;
        public int Ma_Saat3
        {
            get
            {
                return _ma_Saat3;
            }
            set
            {
                _ma_Saat3 = value;
            }
        }

        private int _ma_Saat4;
        public int Ma_Saat4
        {
            get
            {
                return _ma_Saat4;
            }
            set
            {
                _ma_Saat4 = value;
            }
        }

        private int _ma_Saat5;
        public int Ma_Saat5
        {
            get
            {
                return _ma_Saat5;
            }
            set
            {
                _ma_Saat5 = value;
            }
        }

        private int _ma_Saat6;
        public int Ma_Saat6
        {
            get
            {
                return _ma_Saat6;
            }
            set
            {
                _ma_Saat6 = value;
            }
        }

        /// <summary>
        /// Hozour and THozour, like Total_W and TTotal_W, are separate fields; setting one leaves
        /// its T-prefixed partner untouched.
        /// </summary>
        private int _hozour;
        public int Hozour
        {
            get
            {
                return _hozour;
            }
            set
            {
                _hozour = value;
            }
        }

        private int _total_W;
        public int Total_W
        {
            get
            {
                return _total_W;
            }
            set
            {
                _total_W = value;
            }
        }

        /// <summary>
        /// Setting C_BreakFast also sets the lunch flag to the same value, so after any assignment
        /// both flags are equal. They start equal as well, both false. The last write to either
        /// property decides both.
        /// </summary>
        private bool _cBreakFast;
        public bool C_BreakFast
        {
            get
            {
                return _cBreakFast;
            }
            set
            {
                _cBreakFast = value;
                _cLunch = value;
            }
        }

        /// <summary>
        /// Mirror of C_BreakFast: assigning C_Lunch overwrites the breakfast flag too. Code that
        /// needs breakfast and lunch recorded separately cannot do so through these two properties.
        /// </summary>
        private bool _cLunch;
        public bool C_Lunch
        {
            get
            {
                return _cLunch;
            }
            set
            {
                _cLunch = value;
                _cBreakFast = value;
            }
        }

        /// <summary>
        /// Unlike the breakfast and lunch pair, the dinner flag has no partner and changes only
        /// through this setter.
        /// </summary>
        private bool _cDiner;
        public bool C_Diner
        {
            get
            {
                return _cDiner;
            }
            set
            {
                _cDiner = value;
            }
        }

        /// <summary>
        /// Holds whatever the caller assigns; it is not derived from Total_W.
        /// </summary>
        private int _tTotal_W;
        public int TTotal_W
        {
            get
            {
                return _tTotal_W;
            }
            set
            {
                _tTotal_W = value;
            }
        }

        private int _tHozour;
        public int THozour
        {
            get
            {
                return _tHozour;
            }
            set
            {
                _tHozour = value;
            }
        }

        private int _nakhalesTime;
        public int NakhalesTime
        {
            get
            {
                return _nakhalesTime;
            }
            set
            {
                _nakhalesTime = value;
            }
        }

        /// <summary>
        /// The backing field is int, but the setter casts to byte first, so only values 0 to 255
        /// come back. In the default unchecked context 300 becomes 44 (300 minus 256) and -1
        /// becomes 255.
        /// </summary>
        private int _nakhales;
        public int Nakhales
        {
            get
            {
                return _nakhales;
            }
            set
            {
                // The byte cast here truncates silently; a getter reading a different number from
                // the one assigned means the value fell outside 0 to 255.
                _nakhales = (byte)value;
            }
        }

        /// <summary>
        /// Reads Day_Ser_No from the work data, not DaySerNo as the Day_Ser_No property above does.
        /// </summary>
        public int No_Emp_Days
        {
            get
            {
                return EmployeeWorkData.Day_Ser_No;
            }
        }

        /// <summary>
        /// TMo_S_Sha, TMo_S_Bh1 to TMo_S_Bh3 and TMo_S_Tahs store full ints and are independent of
        /// their Mo_S_ counterparts.
        /// </summary>
        private int _tMo_S_Sha;
        public int TMo_S_Sha
        {
            get
            {
                return _tMo_S_Sha;
            }
            set
            {
                _tMo_S_Sha = value;
            }
        }

        private int _tMo_S_Bh1;
        public int TMo_S_Bh1
        {
            get
            {
                return _tMo_S_Bh1;
            }
            set
            {
                _tMo_S_Bh1 = value;
            }
        }

        private int _tMo_S_Bh2;
        public int TMo_S_Bh2
        {
            get
            {
                return _tMo_S_Bh2;
            }
            set
            {
                _tMo_S_Bh2 = value;
            }
        }

        private int _tMo_S_Bh3;
        public int TMo_S_Bh3
        {
            get
            {
                return _tMo_S_Bh3;
            }
            set
            {
                _tMo_S_Bh3 = value;
            }
        }

        private int _tMo_S_Tahs;
        public int TMo_S_Tahs
        {
            get
            {
                return _tMo_S_Tahs;
            }
            set
            {
                _tMo_S_Tahs = value;
            }
        }

        /// <summary>
        /// Nof_BreakFast, Nof_Lunch, Nof_Diner and Nof_Servic are typed byte, so an int value must
        /// be cast explicitly by the caller, and any count above 255 cannot be stored.
        /// </summary>
        private byte _nof_BreakFast;
        public byte Nof_BreakFast
        {
            get
            {
                return _nof_BreakFast;
            }
            set
            {
                _nof_BreakFast = value;
            }
        }
        private byte _nof_Lunch;
        public byte Nof_Lunch
        {
            get
            {
                return _nof_Lunch;
            }
            set
            {
                _nof_Lunch = value;
            }
        }
        private byte _nof_Diner;
        public byte Nof_Diner
        {
            get
            {
                return _nof_Diner;
            }
            set
            {
                _nof_Diner = value;
            }
        }
        /// <summary>
        /// Like the meal counts above, this is a byte with no link to Servic_No or to the service
        /// flags.
        /// </summary>
        private byte _nof_Servic;
        public byte Nof_Servic
        {
            get
            {
                return _nof_Servic;
            }
            set
            {
                _nof_Servic = value;
            }
        }
        /// <summary>
        /// TMa_Saat1 through TMa_Saat6 are plain int storage, each assigned independently of the
        /// matching Ma_Saat field.
        /// </summary>
        private int _tMa_Saat1;
        public int TMa_Saat1
        {
            get
            {
                return _tMa_Saat1;
            }
            set
            {
                _tMa_Saat1 = value;
            }
        }

        private int _tMa_Saat2;
        public int TMa_Saat2
        {
            get
            {
                return _tMa_Saat2;
            }
            set
            {
                _tMa_Saat2 = value;
            }
        }

        private int _tMa_Saat3;
        public int TMa_Saat3
        {
            get
            {
                return _tMa_Saat3;
            }
            set
            {
                _tMa_Saat3 = value;
            }
        }

        private int _tMa_Saat4;
        public int TMa_Saat4
        {
            get
            {
                return _tMa_Saat4;
            }
            set
            {
                _tMa_Saat4 = value;
            }
        }

        private int _tMa_Saat5;
        public int TMa_Saat5
        {
            get
            {
                return _tMa_Saat5;
            }
            set
            {
                _tMa_Saat5 = value;
            }
        }

        private int _tMa_Saat6;
        public int TMa_Saat6
        {
            get
            {
                return _tMa_Saat6;
            }
            set
            {
                _tMa_Saat6 = value;
            }
        }

        /// <summary>
        /// Every Mo_R_ setter from here through Mo_R_ByContract casts to byte before storing into
        /// an int field. Each one therefore keeps only values 0 to 255, with wraparound for
        /// anything outside, as with Nakhales.
        /// </summary>
        private int _mo_R_BIM;
        public int Mo_R_BIM
        {
            get
            {
                return _mo_R_BIM;
            }
            set
            {
                _mo_R_BIM = (byte)value;
            }
        }

        private int _mo_R_B_H1;
        public int Mo_R_B_H1
        {
            get
            {
                return _mo_R_B_H1;
            }
            set
            {
                _mo_R_B_H1 = (byte)value;
            }
        }

        private int _mo_R_B_H2;
        public int Mo_R_B_H2
        {
            get
            {
                return _mo_R_B_H2;
            }
            set
            {
                _mo_R_B_H2 = (byte)value;
            }
        }

        private int _mo_R_B_H3;
        public int Mo_R_B_H3
        {
            get
            {
                return _mo_R_B_H3;
            }
            set
            {
                _mo_R_B_H3 = (byte)value;
            }
        }

        private int _mo_R_B_H4;
        public int Mo_R_B_H4
        {
            get
            {
                return _mo_R_B_H4;
            }
            set
            {
                _mo_R_B_H4 = (byte)value;
            }
        }

        /// <summary>
        /// Mo_R_ESTH and Mo_R_Este are distinct fields that differ only in letter case after the
        /// prefix; they store separately.
        /// </summary>
        private int _mo_R_ESTH;
        public int Mo_R_ESTH
        {
            get
            {
                return _mo_R_ESTH;
            }
            set
            {
                _mo_R_ESTH = (byte)value;
            }
        }

        private int _mo_R_Este;
        public int Mo_R_Este
        {
            get
            {
                return _mo_R_Este;
            }
            set
            {
                _mo_R_Este = (byte)value;
            }
        }

        private int _mo_R_Za;
        public int Mo_R_Za
        {
            get
            {
                return _mo_R_Za;
            }
            set
            {
                _mo_R_Za = (byte)value;
            }
        }

        private int _mo_R_Tahs;
        public int Mo_R_Tahs
        {
            get
            {
                return _mo_R_Tahs;
            }
            set
            {
                _mo_R_Tahs = (byte)value;
            }
        }

        private int _mo_R_Varz;
        public int Mo_R_Varz
        {
            get
            {
                return _mo_R_Varz;
            }
            set
            {
                _mo_R_Varz = (byte)value;
            }
        }

        private int _mo_R_EZD;
        public int Mo_R_EZD
        {
            get
            {
                return _mo_R_EZD;
            }
            set
            {
                _mo_R_EZD = (byte)value;
            }
        }

        private int _mo_R_Fout;
        public int Mo_R_Fout
        {
            get
            {
                return _mo_R_Fout;
            }
            set
            {
                _mo_R_Fout = (byte)value;
            }
        }

        private int _mo_R_Jan;
        public int Mo_R_Jan
        {
            get
            {
                return _mo_R_Jan;
            }
            set
            {
                _mo_R_Jan = (byte)value;
            }
        }

        private int _mo_R_Tash;
        public int Mo_R_Tash
        {
            get
            {
                return _mo_R_Tash;
            }
            set
            {
                _mo_R_Tash = (byte)value;
            }
        }

        private int _mo_R_HardWork;
        public int Mo_R_HardWork
        {
            get
            {
                return _mo_R_HardWork;
            }
            set
            {
                _mo_R_HardWork = (byte)value;
            }
        }

        private int _mo_R_Rasmi;
        public int Mo_R_Rasmi
        {
            get
            {
                return _mo_R_Rasmi;
            }
            set
            {
                _mo_R_Rasmi = (byte)value;
            }
        }

        private int _mo_R_ByContract;
        public int Mo_R_ByContract
        {
            get
            {
                return _mo_R_ByContract;
            }
            set
            {
                _mo_R_ByContract = (byte)value;
            }
        }

        /// <summary>
        /// Mam_1 through Mam_6 use the same byte truncation: assigning 256 stores 0, and assigning
        /// 511 stores 255.
        /// </summary>
        private int _mam_1;
        public int Mam_1
        {
            get
            {
                return _mam_1;
            }
            set
            {
                _mam_1 = (byte)value;
            }
        }

        private int _mam_2;
        public int Mam_2
        {
            get
            {
                return _mam_2;
            }
            set
            {
                _mam_2 = (byte)value;
            }
        }

        private int _mam_3;
        public int Mam_3
        {
            get
            {
                return _mam_3;
            }
            set
            {
                _mam_3 = (byte)value;
            }
        }

        private int _mam_4;
        public int Mam_4
        {
            get
            {
                return _mam_4;
            }
            set
            {
                _mam_4 = (byte)value;
            }
        }

        private int _mam_5;
        public int Mam_5
        {
            get
            {
                return _mam_5;
            }
            set
            {
                _mam_5 = (byte)value;
            }
        }

        private int _mam_6;
        public int Mam_6
        {
            get
            {
                return _mam_6;
            }
            set
            {
                _mam_6 = (byte)value;
            }
        }

        /// <summary>
        /// Timer1 through Timer9 are nine plain int slots with no behavior beyond storage; they
        /// start at 0 for each new instance.
        /// </summary>
        private int _timer1;
        public int Timer1
        {
            get
            {
                return _timer1;
            }
            set
            {
                _timer1 = value;
            }
        }

        private int _timer2;
        public int Timer2
        {
            get
            {
                return _timer2;
            }
            set
            {
                _timer2 = value;
            }
        }

        private int _timer3;
        public int Timer3
        {
            get
            {
                return _timer3;
            }
            set
            {
                _timer3 = value;
            }
        }

        private int _timer4;

        public int Timer4
        {
            get
            {
                return _timer4;
            }
            set
            {
                _timer4 = value;
            }
        }

        private int _timer5;
        public int Timer5
        {
            get
            {
                return _timer5;
            }
            set
            {
                _timer5 = value;
            }
        }

        private int _timer6;
        public int Timer6
        {
            get
            {
                return _timer6;
            }
            set
            {
                _timer6 = value;
            }
        }

        private int _timer7;
        public int Timer7
        {
            get
            {
                return _timer7;
            }
            set
            {
                _timer7 = value;
            }
        }

        private int _timer8;
        public int Timer8
        {
            get
            {
                return _timer8;
            }
            set
            {
                _timer8 = value;
            }
        }

        private int _timer9;
        public int Timer9
        {
            get
            {
                return _timer9;
            }
            set
            {
                _timer9 = value;
            }
        }

        /// <summary>
        /// Counter1 through Counter9 have no increment helper, so counting means a read then a
        /// write by the caller, and each instance starts every counter at 0.
        /// </summary>
        private int _counter1;
        public int Counter1
        {
            get
            {
                return _counter1;
            }
            set
            {
                _counter1 = value;
            }
        }

        private int _counter2;
        public int Counter2
        {
            get
            {
                return _counter2;
            }
            set
            {
                _counter2 = value;
            }
        }

        private int _counter3;
        public int Counter3
        {
            get
            {
                return _counter3;
            }
            set
            {
                _counter3 = value;
            }
        }

        private int _counter4;
        public int Counter4
        {
            get
            {
                return _counter4;
            }
            set
            {
                _counter4 = value;
            }
        }

        private int _counter5;
        public int Counter5
        {
            get
            {
                return _counter5;
            }
            set
            {
                _counter5 = value;
            }
        }

        private int _counter6;
        public int Counter6
        {
            get
            {
                return _counter6;
            }
            set
            {
                _counter6 = value;
            }
        }

        private int _counter7;
        public int Counter7
        {
            get
            {
                return _counter7;
            }
            set
            {
                _counter7 = value;
            }
        }

        private int _counter8;
        public int Counter8
        {
            get
            {
                return _counter8;
            }
            set
            {
                _counter8 = value;
            }
        }

        private int _counter9;
        public int Counter9
        {
            get
            {
                return _counter9;
            }
            set
            {
                _counter9 = value;
            }
        }

        /// <summary>
        /// TMo_S_Jan pairs with Mo_S_Jan by name only; neither setter touches the other.
        /// </summary>
        private int _tMo_S_Jan;
        public int TMo_S_Jan
        {
            get
            {
                return _tMo_S_Jan;
            }
            set
            {
                _tMo_S_Jan = value;
            }
        }

        /// <summary>
        /// The card count is SwipCount from the work data, read fresh each time.
        /// </summary>
        public int Nof_Card
        {
            get
            {
                return EmployeeWorkData.SwipCount;
            }
        }

        /// <summary>
        /// LunchS, LunchE, BreakFastS, BreakFastE, DinnerS and DinnerE forward the meal window
        /// bounds unchanged. No ordering between start and end is checked here.
        /// </summary>
        public int LunchS
        {
            get
            {
                return EmployeeWorkData.LunchStart;
            }
        }
        public int LunchE
        {
            get
            {
                return EmployeeWorkData.LunchEnd;
            }
        }
        public int BreakFastS
        {
            get
            {
                return EmployeeWorkData.BreakFastStart;
            }
        }
        public int BreakFastE
        {
            get
            {
                return EmployeeWorkData.BreakFastEnd;
            }
        }

        public int DinnerS
        {
            get
            {
                return EmployeeWorkData.DinnerStart;
            }
        }
        public int DinnerE
        {
            get
            {
                return EmployeeWorkData.DinnerEnd;
            }
        }
    }
}
