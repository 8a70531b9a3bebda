/*
 * Serializable log snapshot of one employee record. It starts with the shared audit fields (Id,
 * UserId, ApplicationId, Username, ChangeType, ChangeDate) and then holds a flat copy of the
 * employee settings. It has no logic: every member is an auto-property, so unset numbers stay 0,
 * bools stay false, and strings and byte arrays stay null.
 */
using System;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class LogEmployeeModel
    {
        /// <summary>
        /// The empty constructor only keeps a public parameterless constructor available; every
        /// value starts at its type default.
        /// </summary>
        public LogEmployeeModel()
        {
        }

        public int Id { get; set; }

        public int UserId { get; set; }

        public short ApplicationId { get; set; }

        public string Username { get; set; }

        public string AdditionalInformation { get; set; }
        /// <summary>
        /// ChangeDate is a DateTime, unlike the employee dates further down, which are stored as
        /// int.
        /// </summary>
        public DateTime ChangeDate { get; set; }
        public short ChangeType { get; set; }
        public int Emp_No { get; set; }
        /// <summary>
        /// Pers_No is long while Emp_No is int, so copying one into the other needs an explicit
        /// cast or a range check.
        /// </summary>
        public long Pers_No { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string NationalId { get; set; }
        public string MobileNumber { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        /// <summary>
        /// Emp_Date, End_Date and Birth_Date are int values, not DateTime, so they compare and sort
        /// as plain numbers.
        /// </summary>
        public int Emp_Date { get; set; }
        public int End_Date { get; set; }
        public int Birth_Date { get; set; }
        /// <summary>
        /// Img and SignatureImg hold raw image bytes and are serialized with the record, which can
        /// make each snapshot large.
        /// </summary>
        public byte[] Img { get; set; }
        public int Pos_No { get; set; }
        public int Sec_No { get; set; }
        public int Grade_No { get; set; }
        public short Emp_Type { get; set; }
        public bool Sex { get; set; }
        public bool IsCut { get; set; }
        public string Cut_Reason { get; set; }
        public bool HasBreakfast { get; set; }
        public bool HasLunch { get; set; }
        public bool HasDinner { get; set; }


        public int DelayFloatingTime { get; set; }

        public int HurryFloatingTime { get; set; }

        public int ExitFloatingTime { get; set; }

        public int MaxFloatingTime { get; set; }

        public short MaxFloatingCount { get; set; }

        public bool FloatingToMor { get; set; }

        public int MaxPrevOver { get; set; }

        public int MaxAfterOver { get; set; }

        public int MazadTimeR { get; set; }

        public short InformWay { get; set; }

        public bool InformGh { get; set; }

        public bool InformMorMam { get; set; }

        public bool InformIO { get; set; }

        public int Kasr_Kh { get; set; }

        public int Inc_Kh { get; set; }

        public short Kh_Place { get; set; }

        public short Is_Karmand { get; set; }

        public bool Sys_Active { get; set; }

        public int Esteh_Save_Main { get; set; }

        public int Esteh_Save { get; set; }

        public int Rasmi_Save { get; set; }

        public int MJobran { get; set; }

        public int RJobran { get; set; }

        public int Min_Shab { get; set; }

        public bool Is_Janbaz { get; set; }

        public short Janbaz_Tim { get; set; }

        public bool Janbaz_E_T { get; set; }

        /// <summary>
        /// Grp_No is int here but short in LogGroupModel, so a value above 32767 cannot be copied
        /// there without overflow.
        /// </summary>
        public int Grp_No { get; set; }

        public int Sabet_Ez { get; set; }

        public short PeldaviaType { get; set; }

        /// <summary>
        /// Peldavia_Prsnt is the only float member, so comparisons on it should allow for rounding.
        /// </summary>
        public float Peldavia_Prsnt { get; set; }

        public short Fix_Kar { get; set; }

        public bool Is_Uniq { get; set; }

        public int Karkerd3 { get; set; }

        /// <summary>
        /// Modi_Date is a DateTime here but an int in LogGroupModel.
        /// </summary>
        public DateTime Modi_Date { get; set; }

        /// <summary>
        /// P6 and P7 are plain strings; this type enforces no format on them.
        /// </summary>
        public string P6 { get; set; }

        public string P7 { get; set; }

        public int Grp4_No { get; set; }

        public int Grp5_No { get; set; }

        public short Ez_Type { get; set; }

        public int Mazad_Time { get; set; }

        public int Prev_BNOver { get; set; }

        public int After_BNOver { get; set; }

        public int Bain_BNOver { get; set; }

        public int Holiday_BNOver { get; set; }

        public short Almosanna { get; set; }

        public bool Barcode { get; set; }

        /// <summary>
        /// These are named Holiday_KasrEsth and Holiday_KasrBh here but HolidayKasrEsth and
        /// HolidayKasrBh in LogGroupModel, so matching the two models by name will not pair them.
        /// </summary>
        public int Holiday_KasrEsth { get; set; }

        public int Holiday_KasrBh { get; set; }

        public short Kasr_EsthType { get; set; }

        public int Kasr_Esth { get; set; }

        public short ServiceNumber { get; set; }

        public string Description1 { get; set; }

        public bool KVPriorMonth { get; set; }

        public bool KVCurrentMonth { get; set; }

        public bool KVNextMonth { get; set; }

        public bool IsPresent { get; set; }

        public int MinHolid_Moj { get; set; }

        public int MaxHolid_Moj { get; set; }

        public bool IsHospitalProductivity { get; set; }

        public int HospitalProductivity { get; set; }

        public bool IsWarden { get; set; }

        public int EmpNo_Emgr { get; set; }

        public int EmpMngr { get; set; }
        /// <summary>
        /// LEAVE and DUTY are upper-case, unlike the rest, so case-sensitive name lookups need this
        /// exact spelling.
        /// </summary>
        public int LEAVE { get; set; }
        public int DUTY { get; set; }
        public int LeaveOut { get; set; }


        public int WardenDayCount { get; set; }
        public bool WardenJustInShift { get; set; }
        public int AccessTimeGroupID { get; set; }
        public byte[] SignatureImg { get; set; }

        public bool IsPrintViewer { get; set; }

        public bool WardenIsShowRequest { get; set; }

        public bool WardenIsShowReview { get; set; }
    }
}
