/*
 * Carries one record keyed by Id, Emp_No, Pers_No, Year and Month, followed by a long run of
 * integer amounts. Most amounts come as a triple: the int value, a Title string and an Is…Active
 * flag. Many also have a string twin whose validation attribute names the int through nameof.
 * RBhTotal is the only member that computes anything: it sums the four R_Bh amounts whose flags
 * are set. Nothing here keeps a value, its title, flag and string twins in step, so whoever fills
 * the object must set each one.
 */
using System;
using MD.PersianDateTime;

using System.ComponentModel.DataAnnotations;
using Support;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// Under [Serializable], serializers that walk fields copy the compiler-generated backing field
    /// of every auto-property. RBhTotal has no field, so it is never stored; it is rebuilt from the
    /// R_Bh values and flags each time it is read after deserialization.
    /// </summary>
    [Serializable]
    public class KarkardModel
    {
        /// <summary>
        /// This explicit empty constructor keeps a public parameterless constructor available for
        /// serializers and model binders even if another constructor is added. It sets nothing, so
        /// every int starts at 0, every string at null and every flag at false.
        /// </summary>
        public KarkardModel()
        {
        }


        /// <summary>
        /// Id, Emp_No and Pers_No are independent properties, and nothing here ties them together
        /// or checks them. Pers_No is long, so it can hold values past int.MaxValue that Emp_No
        /// cannot.
        /// </summary>
        public int Id { get; set; }

        public int Emp_No { get; set; }

        public long Pers_No { get; set; }

        /// <summary>
        /// Year and Month accept any int because the class has no range check. The only declarative
        /// checks are the attributes on the string twins further down.
        /// </summary>
        public int Year { get; set; }

        public int Month { get; set; }

        /// <summary>
        /// Haftegi and Shift1 to Shift3 are short, limited to -32768..32767. Assigning them from an
        /// int needs an explicit cast, which silently truncates large values in an unchecked
        /// context.
        /// </summary>
        public short Haftegi { get; set; }

        public short Shift1 { get; set; }

        public short Shift2 { get; set; }

        public short Shift3 { get; set; }

        /// <summary>
        /// Peldavia_Prsnt is the only double among the amounts, and the other amounts are int or short.
        /// </summary>
        public double Peldavia_Prsnt { get; set; }


        /// <summary>
        /// The attribute sits on the string, not on Nowbat, and nameof(Nowbat) is resolved at
        /// compile time. Renaming Nowbat updates this argument, and deleting it breaks the build
        /// rather than leaving a dangling name.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Nowbat))]

        public string NowbatTimeFormatted { get; set; }


        /// <summary>
        /// Nowbat has two separate string twins that both point at it. The class derives neither
        /// from Nowbat, so both stay null until they are assigned.
        /// </summary>
        [SourceInMinutes(SourcePropertyName = nameof(Nowbat))]

        public string NowbatDayHourMinuteEquivalent { get; set; }


        /// <summary>
        /// Nowbat, NowbatTitle and IsNowbatActive set the value–title–flag pattern repeated below.
        /// Because bool defaults to false, a new instance reports every amount as inactive until
        /// its flag is set.
        /// </summary>
        public int Nowbat { get; set; }

        public string NowbatTitle { get; set; }

        public bool IsNowbatActive { get; set; }



        /// <summary>
        /// Abs_Days keeps the title and flag but has no formatted string twin, unlike Nowbat, so
        /// any time formatting of it is not validated through an attribute here.
        /// </summary>
        public int Abs_Days { get; set; }

        public string AbsDaysTitle { get; set; }

        public bool IsAbsDaysActive { get; set; }



        /// <summary>
        /// R_Mam1 to R_Mam6 repeat the triple six times. Unlike the R_Bh series, no property in
        /// this class adds them up, so their flags affect nothing inside the class.
        /// </summary>
        public int R_Mam1 { get; set; }

        public string RMam1Title { get; set; }

        public bool IsRMam1Active { get; set; }



        public int R_Mam2 { get; set; }

        public string RMam2Title { get; set; }

        public bool IsRMam2Active { get; set; }



        public int R_Mam3 { get; set; }

        public string RMam3Title { get; set; }

        public bool IsRMam3Active { get; set; }



        public int R_Mam4 { get; set; }

        public string RMam4Title { get; set; }

        public bool IsRMam4Active { get; set; }



        public int R_Mam5 { get; set; }

        public string RMam5Title { get; set; }

        public bool IsRMam5Active { get; set; }



        public int R_Mam6 { get; set; }

        public string RMam6Title { get; set; }

        public bool IsRMam6Active { get; set; }



        /// <summary>
        /// R_Bim, R_Este and R_Esth follow the same triple and are likewise not folded into any
        /// total here.
        /// </summary>
        public int R_Bim { get; set; }

        public string RBimTitle { get; set; }

        public bool IsRBimActive { get; set; }



        public int R_Este { get; set; }

        public string REsteTitle { get; set; }

        public bool IsREsteActive { get; set; }



        public int R_Esth { get; set; }

        public string REsthTitle { get; set; }

        public bool IsREsthActive { get; set; }



        /// <summary>
        /// R_Bh1 to R_Bh4 are the only amounts read by code in this class. Changing any of these
        /// values, or any of their four flags, changes what RBhTotal returns.
        /// </summary>
        public int R_Bh1 { get; set; }

        public string RBh1Title { get; set; }

        public bool IsRBh1Active { get; set; }



        public int R_Bh2 { get; set; }

        public string RBh2Title { get; set; }

        public bool IsRBh2Active { get; set; }



        public int R_Bh3 { get; set; }

        public string RBh3Title { get; set; }

        public bool IsRBh3Active { get; set; }



        public int R_Bh4 { get; set; }

        public string RBh4Title { get; set; }

        public bool IsRBh4Active { get; set; }


        /// <summary>
        /// Read-only and recomputed on every get, so it can never be stale. For example, R_Bh1=2
        /// (active), R_Bh2=3 (active), R_Bh3=5 (inactive) and R_Bh4=1 (active) give 2+3+1 = 6.
        /// </summary>
        public int RBhTotal
        {
            get
            {
                // Starting at 0 means the total is 0 when every flag is false, including on a
                // freshly constructed object whose R_Bh values are set but whose flags were never
                // turned on.
                int total = 0;

                // Each flag only gates its own amount. A negative R_Bh value that is active lowers
                // the total rather than being skipped or clamped.
                if (this.IsRBh1Active)
                    total += this.R_Bh1;

                if (this.IsRBh2Active)
                    total += this.R_Bh2;

                if (this.IsRBh3Active)
                    total += this.R_Bh3;

                if (this.IsRBh4Active)
                    total += this.R_Bh4;

                // The sum is plain int addition, so in the default unchecked context active values
                // adding past int.MaxValue wrap to a negative number instead of throwing.
                return total;
            }
        }


        /// <summary>
        /// R_h2 and R_Bh_Off sit beside the R_Bh series but are not part of RBhTotal. Any total
        /// that should include them has to be added by the caller.
        /// </summary>
        public int R_h2 { get; set; }

        public string Rh2Title { get; set; }

        public bool IsRh2Active { get; set; }



        public int R_Bh_Off { get; set; }

        public string RBhOffTitle { get; set; }

        public bool IsRBhOffActive { get; set; }



        public int R_Za { get; set; }

        public string RZaTitle { get; set; }

        public bool IsRZaActive { get; set; }



        public int R_Tahs { get; set; }

        public string RTahsTitle { get; set; }

        public bool IsRTahsActive { get; set; }



        public int R_Tash { get; set; }

        public string RTashTitle { get; set; }

        public bool IsRTashActive { get; set; }



        public int R_Varz { get; set; }

        public string RVarzTitle { get; set; }

        public bool IsRVarzActive { get; set; }



        public int R_Ezd { get; set; }

        public string REzdTitle { get; set; }

        public bool IsREzdActive { get; set; }



        public int R_Fout { get; set; }

        public string RFoutTitle { get; set; }

        public bool IsRFoutActive { get; set; }


        public int R_Jan { get; set; }

        public string RJanTitle { get; set; }

        public bool IsRJanActive { get; set; }




        /// <summary>
        /// Tavafoghi and Mo_R_HW keep the triple pattern with no formatted twin.
        /// </summary>
        public int Tavafoghi { get; set; }

        public string TavafoghiTitle { get; set; }

        public bool IsTavafoghiActive { get; set; }


        public int Mo_R_HW { get; set; }

        public string MoRHWTitle { get; set; }

        public bool IsMoRHWActive { get; set; }



        /// <summary>
        /// The Tat_Rasmi, Tat_Shift, Tatil and Tat_Khas triples are stored side by side; nothing
        /// here relates one to another.
        /// </summary>
        public int Tat_Rasmi { get; set; }

        public string TatRasmiTitle { get; set; }

        public bool IsTatRasmiActive { get; set; }



        public int Tat_Shift { get; set; }

        public string TatShiftTitle { get; set; }

        public bool IsTatShiftActive { get; set; }



        public int Tatil { get; set; }

        public string TatilTitle { get; set; }

        public bool IsTatilActive { get; set; }



        public int Tat_Khas { get; set; }

        public string TatKhasTitle { get; set; }

        public bool IsTatKhasActive { get; set; }

        /// <summary>
        /// From here the S_ amounts gain a formatted string twin. DigitNumber = 3 is passed
        /// identically on every TimeSpanValidation in the class, so all twins share that one
        /// setting of the attribute.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Ma1))]
        public string SMa1TimeFormatted { get; set; }

        public int S_Ma1 { get; set; }

        public string SMa1Title { get; set; }

        public bool IsSMa1Active { get; set; }






        /// <summary>
        /// Each twin names its own source through nameof. Copying a block for a new amount without
        /// changing the nameof argument would silently validate against the wrong property.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Ma2))]
        public string SMa2TimeFormatted { get; set; }




        public int S_Ma2 { get; set; }

        public string SMa2Title { get; set; }

        public bool IsSMa2Active { get; set; }




        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Ma3))]
        public string SMa3TimeFormatted { get; set; }


        public int S_Ma3 { get; set; }

        public string SMa3Title { get; set; }

        public bool IsSMa3Active { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Ma4))]
        public string SMa4TimeFormatted { get; set; }



        public int S_Ma4 { get; set; }

        public string SMa4Title { get; set; }

        public bool IsSMa4Active { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Ma5))]
        public string SMa5TimeFormatted { get; set; }


        public int S_Ma5 { get; set; }

        public string SMa5Title { get; set; }

        public bool IsSMa5Active { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Ma6))]
        public string SMa6TimeFormatted { get; set; }



        public int S_Ma6 { get; set; }

        public string SMa6Title { get; set; }

        public bool IsSMa6Active { get; set; }


        /// <summary>
        /// S_Abs, S_Sha, S_Jan and S_Tahs each carry the full set: formatted twin, value, title and
        /// flag.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Abs))]
        public string SAbsTimeFormatted { get; set; }


        public int S_Abs { get; set; }

        public string SAbsTitle { get; set; }

        public bool IsSAbsActive { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Sha))]
        public string SShaTimeFormatted { get; set; }

        public int S_Sha { get; set; }

        public string SShaTitle { get; set; }

        public bool IsSShaActive { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Jan))]
        public string SJanTimeFormatted { get; set; }

        public int S_Jan { get; set; }

        public string SJanTitle { get; set; }

        public bool IsSJanActive { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Tahs))]
        public string STahsTimeFormatted { get; set; }

        public int S_Tahs { get; set; }

        public string STahsTitle { get; set; }

        public bool IsSTahsActive { get; set; }


        /// <summary>
        /// S_Este gets a formatted twin but, unlike its neighbours, no Title or Is…Active flag.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Este))]
        public string SEsteTimeFormatted { get; set; }

        public int S_Este { get; set; }



        /// <summary>
        /// S_Bh1 to S_Bh3 are separate from the R_Bh amounts and do not feed RBhTotal.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Bh1))]
        public string SBh1TimeFormatted { get; set; }

        public int S_Bh1 { get; set; }

        public string SBh1Title { get; set; }

        public bool IsSBh1Active { get; set; }



        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Bh2))]
        public string SBh2TimeFormatted { get; set; }

        public int S_Bh2 { get; set; }

        public string SBh2Title { get; set; }

        public bool IsSBh2Active { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Bh3))]
        public string SBh3TimeFormatted { get; set; }

        public int S_Bh3 { get; set; }

        public string SBh3Title { get; set; }

        public bool IsSBh3Active { get; set; }



        /// <summary>
        /// S_Var, S_Ba1 and S_Ba2 repeat the formatted-twin plus triple layout.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Var))]
        public string SVarTimeFormatted { get; set; }

        public int S_Var { get; set; }

        public string SVarTitle { get; set; }

        public bool IsSVarActive { get; set; }




        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Ba1))]
        public string SBa1TimeFormatted { get; set; }

        public int S_Ba1 { get; set; }

        public string SBa1Title { get; set; }

        public bool IsSBa1Active { get; set; }



        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(S_Ba2))]
        public string SBa2TimeFormatted { get; set; }

        public int S_Ba2 { get; set; }

        public string SBa2Title { get; set; }

        public bool IsSBa2Active { get; set; }


        /// <summary>
        /// Takhir_S keeps the full layout with its title and flag.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Takhir_S))]
        public string TakhirSTimeFormatted { get; set; }


        public int Takhir_S { get; set; }


        public string TakhirSTitle { get; set; }

        public bool IsTakhirSActive { get; set; }


        /// <summary>
        /// Adi is one of five values given both attributes, alongside Nowbat, Total_W, Shabkari and
        /// Holiday_W. Each of its two string twins must be filled independently.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Adi))]
        public string AdiTimeFormatted { get; set; }

        [SourceInMinutes(SourcePropertyName = nameof(Adi))]
        public string AdiDayHourMinuteEquivalent { get; set; }

        public int Adi { get; set; }

        public string AdiTitle { get; set; }

        public bool IsAdiActive { get; set; }



        /// <summary>
        /// TNakhales has a title and flag but no formatted twin.
        /// </summary>
        public int TNakhales { get; set; }

        public string TNakhalesTitle { get; set; }

        public bool IsTNakhalesActive { get; set; }



        /// <summary>
        /// Total_W is a stored value with no title or flag. This class does not add other amounts
        /// into it, so it can disagree with them if set inconsistently.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Total_W))]
        public string TotalWTimeFormatted { get; set; }

        [SourceInMinutes(SourcePropertyName = nameof(Total_W))]
        public string TotalWDayHourMinuteEquivalent { get; set; }

        public int Total_W { get; set; }

        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Shabkari))]
        public string ShabkariTimeFormatted { get; set; }


        [SourceInMinutes(SourcePropertyName = nameof(Shabkari))]
        public string ShabkariDayHourMinuteEquivalent { get; set; }


        public int Shabkari { get; set; }

        public string ShabkariTitle { get; set; }

        public bool IsShabkariActive { get; set; }




        /// <summary>
        /// The Ezafe1, Ez_Mazad, Ezafe2, EzafeM, Ezafe_T, Ezafe_S and Ez_Pay blocks all follow the
        /// formatted-twin plus triple layout; none is summed here.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Ezafe1))]
        public string Ezafe1TimeFormatted { get; set; }

        public int Ezafe1 { get; set; }

        public string Ezafe1Title { get; set; }

        public bool IsEzafe1Active { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Ez_Mazad))]
        public string EzMazadTimeFormatted { get; set; }

        public int Ez_Mazad { get; set; }

        public string EzMazadTitle { get; set; }

        public bool IsEzMazadActive { get; set; }




        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Ezafe2))]
        public string Ezafe2TimeFormatted { get; set; }

        public int Ezafe2 { get; set; }

        public string Ezafe2Title { get; set; }

        public bool IsEzafe2Active { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(EzafeM))]
        public string EzafeMTimeFormatted { get; set; }

        public int EzafeM { get; set; }

        public string EzafeMTitle { get; set; }

        public bool IsEzafeMActive { get; set; }



        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Ezafe_T))]
        public string EzafeTTimeFormatted { get; set; }

        public int Ezafe_T { get; set; }

        public string EzafeTTitle { get; set; }

        public bool IsEzafeTActive { get; set; }




        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Ezafe_S))]
        public string EzafeSTimeFormatted { get; set; }

        public int Ezafe_S { get; set; }

        public string EzafeSTitle { get; set; }

        public bool IsEzafeSActive { get; set; }



        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Ez_Pay))]
        public string EzPayTimeFormatted { get; set; }

        public int Ez_Pay { get; set; }

        public string EzPayTitle { get; set; }

        public bool IsEzPayActive { get; set; }



        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Holiday_W))]
        public string HolidayWTimeFormatted { get; set; }

        [SourceInMinutes(SourcePropertyName = nameof(Holiday_W))]
        public string HolidayWDayHourMinuteEquivalent { get; set; }

        public int Holiday_W { get; set; }

        public string HolidayWTitle { get; set; }

        public bool IsHolidayWActive { get; set; }




        /// <summary>
        /// Delay_Time and Hurry_Time keep the full layout. Their string twins are named
        /// DelayTimeFormatted and HurryTimeTimeFormatted, so the link to the int comes from the
        /// attribute, not from matching names.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Delay_Time))]
        public string DelayTimeFormatted { get; set; }

        public int Delay_Time { get; set; }

        public string DelayTimeTitle { get; set; }

        public bool IsDelayTimeActive { get; set; }



        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Hurry_Time))]
        public string HurryTimeTimeFormatted { get; set; }

        public int Hurry_Time { get; set; }

        public string HurryTimeTitle { get; set; }

        public bool IsHurryTimeActive { get; set; }





        /// <summary>
        /// Service and Full_N carry no title, flag or twin; Full_N is a bool and defaults to false.
        /// </summary>
        public int Service { get; set; }

        public bool Full_N { get; set; }



        /// <summary>
        /// Abs_2_Mor and the K_ values are bare ints with no title, flag or formatted twin.
        /// </summary>
        public int Abs_2_Mor { get; set; }

        public int K_Inc_Work { get; set; }

        public int K_R2T_Abs { get; set; }

        public int K_R2T_Bh { get; set; }

        public int K_R2T_Bh2 { get; set; }

        public int K_R2T_Bim { get; set; }

        public int K_R2T_Esth { get; set; }

        public int K_R2T_Nakh { get; set; }

        public int K_Jobran { get; set; }

        /// <summary>
        /// Counter1 to Counter9 follow the triple without a formatted twin, whereas the Timer
        /// series below adds one.
        /// </summary>
        public int Counter1 { get; set; }

        public string Counter1Title { get; set; }

        public bool IsCounter1Active { get; set; }

        public int Counter2 { get; set; }

        public string Counter2Title { get; set; }

        public bool IsCounter2Active { get; set; }

        public int Counter3 { get; set; }

        public string Counter3Title { get; set; }

        public bool IsCounter3Active { get; set; }

        public int Counter4 { get; set; }

        public string Counter4Title { get; set; }

        public bool IsCounter4Active { get; set; }

        public int Counter5 { get; set; }

        public string Counter5Title { get; set; }

        public bool IsCounter5Active { get; set; }

        public int Counter6 { get; set; }

        public string Counter6Title { get; set; }

        public bool IsCounter6Active { get; set; }

        public int Counter7 { get; set; }

        public string Counter7Title { get; set; }

        public bool IsCounter7Active { get; set; }

        public int Counter8 { get; set; }

        public string Counter8Title { get; set; }

        public bool IsCounter8Active { get; set; }

        public int Counter9 { get; set; }

        public string Counter9Title { get; set; }

        public bool IsCounter9Active { get; set; }


        /// <summary>
        /// The Timer twins drop "Time" from the usual …TimeFormatted suffix. Only the
        /// SourcePropertyName argument ties Timer1Formatted to Timer1.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Timer1))]
        public string Timer1Formatted { get; set; }

        public int Timer1 { get; set; }

        public string Timer1Title { get; set; }

        public bool IsTimer1Active { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Timer2))]
        public string Timer2Formatted { get; set; }

        public int Timer2 { get; set; }

        public string Timer2Title { get; set; }

        public bool IsTimer2Active { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Timer3))]
        public string Timer3Formatted { get; set; }

        public int Timer3 { get; set; }

        public string Timer3Title { get; set; }

        public bool IsTimer3Active { get; set; }



        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Timer4))]
        public string Timer4Formatted { get; set; }

        public int Timer4 { get; set; }

        public string Timer4Title { get; set; }

        public bool IsTimer4Active { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Timer5))]
        public string Timer5Formatted { get; set; }

        public int Timer5 { get; set; }

        public string Timer5Title { get; set; }

        public bool IsTimer5Active { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Timer6))]
        public string Timer6Formatted { get; set; }

        public int Timer6 { get; set; }

        public string Timer6Title { get; set; }

        public bool IsTimer6Active { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Timer7))]
        public string Timer7Formatted { get; set; }

        public int Timer7 { get; set; }

        public string Timer7Title { get; set; }

        public bool IsTimer7Active { get; set; }


        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Timer8))]
        public string Timer8Formatted { get; set; }

        public int Timer8 { get; set; }

        public string Timer8Title { get; set; }

        public bool IsTimer8Active { get; set; }



        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Timer9))]
        public string Timer9Formatted { get; set; }

        public int Timer9 { get; set; }

        public string Timer9Title { get; set; }

        public bool IsTimer9Active { get; set; }



        /// <summary>
        /// R_Not_Emp has a formatted twin but no title or flag, while R_Mandeh just below has all
        /// three.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(R_Not_Emp))]
        public string RNotEmpTimeFormatted { get; set; }


        public int R_Not_Emp { get; set; }



        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(R_Mandeh))]
        public string RMandehTimeFormatted { get; set; }

        public int R_Mandeh { get; set; }

        public string RMandehTitle { get; set; }

        public bool IsRMandehActive { get; set; }



        /// <summary>
        /// Grp_No is a nullable short, so null is distinct from 0. Readers must check HasValue, or
        /// use a default, before treating it as a number; Sec_No is a plain int that defaults to 0.
        /// </summary>
        public int Sec_No { get; set; }

        public short? Grp_No { get; set; }



        /// <summary>
        /// Breakfast, Lunch and Diner are plain triples with no formatted twin.
        /// </summary>
        public int Breakfast { get; set; }

        public string BreakfastTitle { get; set; }

        public bool IsBreakfastActive { get; set; }




        public int Lunch { get; set; }

        public string LunchTitle { get; set; }

        public bool IsLunchActive { get; set; }




        public int Diner { get; set; }

        public string DinerTitle { get; set; }

        public bool IsDinerActive { get; set; }


        /// <summary>
        /// Prev_Ez, Prev_Ez2, After_Ez and After_Ez2 have formatted twins but no title or flag;
        /// Ezafe_J below has both.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Prev_Ez))]
        public string PrevEzTimeFormatted { get; set; }

        public int Prev_Ez { get; set; }



        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Prev_Ez2))]
        public string PrevEz2TimeFormatted { get; set; }

        public int Prev_Ez2 { get; set; }

        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(After_Ez))]
        public string AfterEzTimeFormatted { get; set; }

        public int After_Ez { get; set; }

        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(After_Ez2))]
        public string AfterEz2TimeFormatted { get; set; }

        public int After_Ez2 { get; set; }

        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Ezafe_J))]
        public string EzafeJTimeFormatted { get; set; }

        public int Ezafe_J { get; set; }

        public string EzafeJTitle { get; set; }

        public bool IsEzafeJActive { get; set; }

        /// <summary>
        /// InsertToPayRoll defaults to false on construction and stays false unless set.
        /// </summary>
        public bool InsertToPayRoll { get; set; }

        /// <summary>
        /// Abs2Null and Mor2Null get formatted twins, but Ezafeh2Null, despite the similar name, is
        /// a bare int without one.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Abs2Null))]
        public string Abs2NullTimeFormatted { get; set; }


        public int Abs2Null { get; set; }



        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(Mor2Null))]
        public string Mor2NullTimeFormatted { get; set; }


        public int Mor2Null { get; set; }


        public int Ezafeh2Null { get; set; }



        /// <summary>
        /// ShiftHozoor has a title and flag, while EzHozoor next to it is a bare int.
        /// </summary>
        public int ShiftHozoor { get; set; }

        public string ShiftHozoorTitle { get; set; }

        public bool IsShiftHozoorActive { get; set; }



        public int EzHozoor { get; set; }

        /// <summary>
        /// DelayFloatingTime and HurryFloatingTime are kept apart from Delay_Time and Hurry_Time;
        /// nothing here relates the floating values to the plain ones.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(DelayFloatingTime))]
        public string DelayFloatingTimeFormatted { get; set; }

        public int DelayFloatingTime { get; set; }

        [TimeSpanValidation(DigitNumber = 3, SourcePropertyName = nameof(HurryFloatingTime))]
        public string HurryFloatingTimeFormatted { get; set; }

        public int HurryFloatingTime { get; set; }


        /// <summary>
        /// NofRamezan through EzMMS are bare ints with no title, flag or twin, and they start at 0.
        /// </summary>
        public int NofRamezan { get; set; }

        public int NightHozoor { get; set; }

        public int DayHozoor { get; set; }

        public int NightMMS { get; set; }

        public int DayMMS { get; set; }

        public int TatilHozoor { get; set; }

        public int MorDayHozoor { get; set; }

        public int MamDayHozoor { get; set; }

        public int ShiftMMS { get; set; }

        public int EzMMS { get; set; }

        /// <summary>
        /// D1 to D31 are nullable ints, unlike the other amounts, so they start as null rather than
        /// 0. Code reading them must handle a null separately from a zero.
        /// </summary>
        public int? D1 { get; set; }

        public int? D2 { get; set; }

        public int? D3 { get; set; }

        public int? D4 { get; set; }

        public int? D5 { get; set; }

        public int? D6 { get; set; }

        public int? D7 { get; set; }

        public int? D8 { get; set; }

        public int? D9 { get; set; }

        public int? D10 { get; set; }

        public int? D11 { get; set; }

        public int? D12 { get; set; }

        public int? D13 { get; set; }

        public int? D14 { get; set; }

        public int? D15 { get; set; }

        public int? D16 { get; set; }

        public int? D17 { get; set; }

        public int? D18 { get; set; }

        public int? D19 { get; set; }

        public int? D20 { get; set; }

        public int? D21 { get; set; }

        public int? D22 { get; set; }

        public int? D23 { get; set; }

        public int? D24 { get; set; }

        public int? D25 { get; set; }

        public int? D26 { get; set; }

        public int? D27 { get; set; }

        public int? D28 { get; set; }

        public int? D29 { get; set; }

        public int? D30 { get; set; }

        public int? D31 { get; set; }

    }
}
