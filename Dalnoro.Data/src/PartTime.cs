/*
 * Holds one employee's monthly part-time record for a branch, with Emp_No, Year and Month
 * alongside a set of integer columns exposed through plain properties. Ten of those columns also
 * have a StandardTime companion that passes the raw value through
 * EnviromentHelper.TimeIDReferenceField on first read and caches the result in a private int?
 * field. All ten companions share one pattern: a null cache triggers the lookup, a non-null cache
 * is returned as is, and the setter overwrites the cache. R_Mam, R_Mor, R_Bh, Breakfast, Lunch,
 * Diner and Mazad have no companion.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Infrastructure;
using System.Runtime.Serialization;

namespace Dalnoro.Data
{
    /// <summary>
    /// MetadataType points data annotations at Metadata.PartTimeMetadata, so validation and display
    /// rules for these properties are declared there rather than on the members below.
    /// </summary>
    [MetadataType(typeof(Metadata.PartTimeMetadata))]
    public class PartTime : EntityBaseType
    {
        #region Default ( Empty ) Class Contructor
        // default constructor
        public PartTime()
        {
        }
        #endregion
        #region Data Members
        private int Id1;
        private int Emp_No1;
        private int Year1;
        private int Month1;
        private int Movazaf1;
        private int Sabet1;
        private int Hozoor1;
        private int R_Mam1;
        private int R_Mor1;
        private int R_Bh1;
        private int S_Mam1;
        private int S_Mor1;
        private int S_Bh1;
        private int Breakfast1;
        private int Lunch1;
        private int Diner1;
        private int Karkard1;
        private int R2T_Mam1;
        private int R2T_Mor1;
        private int Ezafe_T1;
        private int Mazad1;
        private int BranchCode1;

        /// <summary>
        /// TableName is a const, so it belongs to the type, is fixed at compile time and is copied
        /// into any code that reads it; changing it means rebuilding that code too.
        /// </summary>
        [DataMember]
        public const string TableName = "PartTime";

        /// <summary>
        /// Caches for the StandardTime companions: null means the lookup has not run yet, and once
        /// a value is stored the getter stops consulting the raw column.
        /// </summary>
        private int? MovazafStandardTime1;
        private int? SabetStandardTime1;
        private int? HozoorStandardTime1;
        private int? S_MamStandardTime1;
        private int? S_MorStandardTime1;
        private int? S_BhStandardTime1;
        private int? KarkardStandardTime1;
        private int? R2T_MamStandardTime1;
        private int? R2T_MorStandardTime1;
        private int? Ezafe_TStandardTime1;
        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// مشخصه خودکار
        /// </summary>
        public int Id { get{ return Id1; } set{ Id1 = value; } } 
        /// <summary>
        /// شماره کارمند
        /// </summary>
        public int Emp_No { get{ return Emp_No1; } set{ Emp_No1 = value; } } 
        /// <summary>
        /// Year and Month are stored exactly as given; nothing in this class checks their range.
        /// </summary>
        public int Year { get{ return Year1; } set{ Year1 = value; } } 
        public int Month { get{ return Month1; } set{ Month1 = value; } } 
        /// <summary>
        /// وضعيت موظفي
        /// </summary>
        public int Movazaf { get{ return Movazaf1; } set{ Movazaf1 = value; } } 
        /// <summary>
        /// ساعت ثابت کارکرد بر اساس مصوبه مديران
        /// </summary>
        public int Sabet { get{ return Sabet1; } set{ Sabet1 = value; } } 
        /// <summary>
        /// ساعت کارکرد شخصي در ماه
        /// </summary>
        public int Hozoor { get{ return Hozoor1; } set{ Hozoor1 = value; } } 
        /// <summary>
        /// شماره رديف تايم ماموريت اول در روز
        /// </summary>
        public int R_Mam { get{ return R_Mam1; } set{ R_Mam1 = value; } } 
        /// <summary>
        /// شماره رديف تايم مرخصي اول در روز
        /// </summary>
        public int R_Mor { get{ return R_Mor1; } set{ R_Mor1 = value; } } 
        /// <summary>
        /// شماره رديف تايم بهداشت اول در روز
        /// </summary>
        public int R_Bh { get{ return R_Bh1; } set{ R_Bh1 = value; } } 
        /// <summary>
        /// شماره رديف تايم ماموريت دوم در روز
        /// </summary>
        public int S_Mam { get{ return S_Mam1; } set{ S_Mam1 = value; } } 
        /// <summary>
        /// شماره رديف تايم مرخصي دوم در روز
        /// </summary>
        public int S_Mor { get{ return S_Mor1; } set{ S_Mor1 = value; } } 
        /// <summary>
        /// شماره رديف تايم بهداشت دوم در روز
        /// </summary>
        public int S_Bh { get{ return S_Bh1; } set{ S_Bh1 = value; } } 
        /// <summary>
        /// شماره رديف تايم صبحانه در روز
        /// </summary>
        public int Breakfast { get{ return Breakfast1; } set{ Breakfast1 = value; } } 
        /// <summary>
        /// شماره رديف تايم ناهار در روز
        /// </summary>
        public int Lunch { get{ return Lunch1; } set{ Lunch1 = value; } } 
        /// <summary>
        /// شماره رديف تايم شام در روز
        /// </summary>
        public int Diner { get{ return Diner1; } set{ Diner1 = value; } } 
        /// <summary>
        /// شماره رديف تايم کارکرد در روز
        /// </summary>
        public int Karkard { get{ return Karkard1; } set{ Karkard1 = value; } } 
        /// <summary>
        /// These three columns feed R2T_MamStandardTime, R2T_MorStandardTime and
        /// Ezafe_TStandardTime below.
        /// </summary>
        public int R2T_Mam { get{ return R2T_Mam1; } set{ R2T_Mam1 = value; } } 
        public int R2T_Mor { get{ return R2T_Mor1; } set{ R2T_Mor1 = value; } } 
        public int Ezafe_T { get{ return Ezafe_T1; } set{ Ezafe_T1 = value; } } 
        /// <summary>
        /// شماره رديف تايم آزاد
        /// </summary>
        public int Mazad { get{ return Mazad1; } set{ Mazad1 = value; } } 
        /// <summary>
        /// BranchCode is a plain int here; this class has no Branch navigation property to go with
        /// it.
        /// </summary>
        public int BranchCode { get{ return BranchCode1; } set{ BranchCode1 = value; } } 
        #endregion

        #region Temp Properties ( NOT DataBase Field )
        public int MovazafStandardTime
        {
            get
            {
                // For example, with Movazaf = 3 and an empty cache, the first read stores
                // TimeIDReferenceField(3) and returns it; if Movazaf is then set to 4, reads keep
                // returning the stored result because the cache is no longer null.
                if (MovazafStandardTime1 == null)
                {
                    MovazafStandardTime1 =
                        EnviromentHelper.TimeIDReferenceField(Movazaf);
                }
                return MovazafStandardTime1.Value; 
            }
            // The setter stores an override directly; since the property type is int it cannot put
            // null back, so nothing in this class makes the lookup run again.
            set 
            {
                MovazafStandardTime1 = value;
            }
        }
        
        /// <summary>
        /// Same caching as MovazafStandardTime, applied to Sabet; a change to Sabet after the first
        /// read is not picked up.
        /// </summary>
        public int SabetStandardTime
        {
            get
            {
                if (SabetStandardTime1 == null)
                {
                    SabetStandardTime1 =
                        EnviromentHelper.TimeIDReferenceField(Sabet);
                }
                return SabetStandardTime1.Value; 
            }
            set 
            {
                SabetStandardTime1 = value;
            }
        }
        
        /// <summary>
        /// Same pattern for Hozoor; the lookup runs at most once unless the cache is still null.
        /// </summary>
        public int HozoorStandardTime
        {
            get
            {
                if (HozoorStandardTime1 == null)
                {
                    HozoorStandardTime1 =
                        EnviromentHelper.TimeIDReferenceField(Hozoor);
                }
                return HozoorStandardTime1.Value; 
            }
            set 
            {
                HozoorStandardTime1 = value;
            }
        }
        
        /// <summary>
        /// S_Mam, S_Mor and S_Bh each get a companion below, while their R_ counterparts do not.
        /// </summary>
        public int S_MamStandardTime
        {
            get
            {
                if (S_MamStandardTime1 == null)
                {
                    S_MamStandardTime1 =
                        EnviromentHelper.TimeIDReferenceField(S_Mam);
                }
                return S_MamStandardTime1.Value; 
            }
            set 
            {
                S_MamStandardTime1 = value;
            }
        }
        
        public int S_MorStandardTime
        {
            get
            {
                if (S_MorStandardTime1 == null)
                {
                    S_MorStandardTime1 =
                        EnviromentHelper.TimeIDReferenceField(S_Mor);
                }
                return S_MorStandardTime1.Value; 
            }
            set 
            {
                S_MorStandardTime1 = value;
            }
        }
        
        public int S_BhStandardTime
        {
            get
            {
                if (S_BhStandardTime1 == null)
                {
                    S_BhStandardTime1 =
                        EnviromentHelper.TimeIDReferenceField(S_Bh);
                }
                return S_BhStandardTime1.Value; 
            }
            set 
            {
                S_BhStandardTime1 = value;
            }
        }
        
        /// <summary>
        /// Karkard uses the same cached lookup; assigning KarkardStandardTime replaces the
        /// looked-up value instead of changing Karkard.
        /// </summary>
        public int KarkardStandardTime
        {
            get
            {
                if (KarkardStandardTime1 == null)
                {
                    KarkardStandardTime1 =
                        EnviromentHelper.TimeIDReferenceField(Karkard);
                }
                return KarkardStandardTime1.Value; 
            }
            set 
            {
                KarkardStandardTime1 = value;
            }
        }
        
        /// <summary>
        /// R2T_Mam and R2T_Mor follow the same first-read lookup and caching as the companions
        /// above.
        /// </summary>
        public int R2T_MamStandardTime
        {
            get
            {
                if (R2T_MamStandardTime1 == null)
                {
                    R2T_MamStandardTime1 =
                        EnviromentHelper.TimeIDReferenceField(R2T_Mam);
                }
                return R2T_MamStandardTime1.Value; 
            }
            set 
            {
                R2T_MamStandardTime1 = value;
            }
        }
        
        public int R2T_MorStandardTime
        {
            get
            {
                if (R2T_MorStandardTime1 == null)
                {
                    R2T_MorStandardTime1 =
                        EnviromentHelper.TimeIDReferenceField(R2T_Mor);
                }
                return R2T_MorStandardTime1.Value; 
            }
            set 
            {
                R2T_MorStandardTime1 = value;
            }
        }
        
        /// <summary>
        /// Ezafe_T follows the same first-read lookup and caching; this is the last of the ten
        /// companions.
        /// </summary>
        public int Ezafe_TStandardTime
        {
            get
            {
                if (Ezafe_TStandardTime1 == null)
                {
                    Ezafe_TStandardTime1 =
                        EnviromentHelper.TimeIDReferenceField(Ezafe_T);
                }
                return Ezafe_TStandardTime1.Value; 
            }
            set 
            {
                Ezafe_TStandardTime1 = value;
            }
        }
        #endregion
    }
}
