/*
 * Serializable log snapshot of one group record. It starts with the same audit fields as the other
 * log models, followed by a flat copy of the group settings. Every member is an auto-property with
 * no logic, so unset values stay at their type defaults.
 */
using System;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class LogGroupModel
    {
        /// <summary>
        /// The empty constructor only keeps a public parameterless constructor available.
        /// </summary>
        public LogGroupModel()
        {
        }

        public int Id { get; set; }

        public int UserId { get; set; }

        public short ApplicationId { get; set; }

        public string Username { get; set; }

        public string AdditionalInformation { get; set; }

        public DateTime ChangeDate { get; set; }

        public short ChangeType { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Grp_No is short here but int in LogEmployeeModel, so copying from there needs an
        /// explicit cast.
        /// </summary>
        public short Grp_No { get; set; }

        public int P_SDate { get; set; }

        public short P_Days { get; set; }

        public short P_Tat { get; set; }

        /// <summary>
        /// Modi_Date and Modi_Time are separate ints here, whereas LogEmployeeModel holds Modi_Date
        /// as a single DateTime.
        /// </summary>
        public int Modi_Date { get; set; }

        public int Modi_Time { get; set; }

        public short Ez_Type { get; set; }

        public int Mazad_Time { get; set; }

        public int Mazad_TimeR { get; set; }

        /// <summary>
        /// These floating fields share names and types with LogEmployeeModel, but ExitFloatingTime
        /// exists only there.
        /// </summary>
        public int DelayFloatingTime { get; set; }

        public int HurryFloatingTime { get; set; }

        public int MaxFloatingTime { get; set; }

        public short MaxFloatingCount { get; set; }

        public bool FloatingToMor { get; set; }

        public int Max_Jomeh { get; set; }

        public int MinHolid_over { get; set; }

        public int MaxHolid_over { get; set; }

        public int H_S_Time { get; set; }

        public int H_E_Time { get; set; }

        public short Kasr_EsthType { get; set; }

        public int Kasr_Esth { get; set; }

        /// <summary>
        /// HolidayKasrEsth and HolidayKasrBh have no underscore here, unlike Holiday_KasrEsth and
        /// Holiday_KasrBh in LogEmployeeModel.
        /// </summary>
        public int HolidayKasrEsth { get; set; }

        public int HolidayKasrBh { get; set; }

        public bool Fard_Absnt { get; set; }

        public bool Fard_Abs_T { get; set; }

        public bool Peldavia_Dif { get; set; }

        public bool Peldavia_Shabka { get; set; }

        public bool Bain_Esth { get; set; }

        public bool Bain_Bim { get; set; }

        public bool Bain_Bh { get; set; }

        public bool Bain_Gh { get; set; }

        public bool After_Gh_Holiday { get; set; }

        public int Tat_Mam_Ez { get; set; }

        public bool HasNowbat { get; set; }

        public int HolidayOffOvertime { get; set; }

        /// <summary>
        /// BranchCode is an int, while the forty Sh members after it are short, so they are limited
        /// to -32768 through 32767.
        /// </summary>
        public int BranchCode { get; set; }
        /// <summary>
        /// Sh1 through Sh40 are forty separate properties rather than an array, so reaching one by
        /// number means building its name, for example "Sh" plus 7 gives Sh7.
        /// </summary>
        public short Sh1 { get; set; }

        public short Sh2 { get; set; }
        public short Sh3 { get; set; }

        public short Sh4 { get; set; }
        public short Sh5 { get; set; }

        public short Sh6 { get; set; }
        public short Sh7 { get; set; }

        public short Sh8 { get; set; }
        public short Sh9 { get; set; }

        public short Sh10 { get; set; }
        public short Sh11 { get; set; }

        public short Sh12 { get; set; }
        public short Sh13 { get; set; }

        public short Sh14 { get; set; }
        public short Sh15 { get; set; }

        public short Sh16 { get; set; }
        public short Sh17 { get; set; }

        public short Sh18 { get; set; }
        public short Sh19 { get; set; }

        public short Sh20 { get; set; }
        public short Sh21 { get; set; }

        public short Sh22 { get; set; }
        public short Sh23 { get; set; }

        public short Sh24 { get; set; }
        public short Sh25 { get; set; }

        public short Sh26 { get; set; }
        public short Sh27 { get; set; }

        public short Sh28 { get; set; }
        public short Sh29 { get; set; }

        public short Sh30 { get; set; }
        public short Sh31 { get; set; }

        public short Sh32 { get; set; }
        public short Sh33 { get; set; }

        public short Sh34 { get; set; }
        public short Sh35 { get; set; }

        public short Sh36 { get; set; }
        public short Sh37 { get; set; }

        public short Sh38 { get; set; }
        public short Sh39 { get; set; }

        public short Sh40 { get; set; }

        /// <summary>
        /// TALAB_5 is upper-case, unlike most members here, so case-sensitive name lookups need
        /// this spelling.
        /// </summary>
        public bool TALAB_5 { get; set; }
    }
}
