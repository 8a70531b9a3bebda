/*
 * Holds one yearly parameter row tied to a branch: a year, integer limits, two required Ramezan
 * date ints, two optional ones and a Branch navigation. Each date int has a PersianDateTime
 * companion that converts it with ConvertToPersianDate on first read and caches the result in a
 * private nullable field. The companion setters write that cache directly. Because the cache is
 * filled once, later changes to an int date do not show in a companion that has already been read
 * or set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Infrastructure;

using MD.PersianDateTime;

namespace Dalnoro.Data
{
    /// <summary>
    /// MetadataType attaches the data annotations declared on Metadata.ParamFileYearlyMetadata to
    /// the matching properties here, so validation and display rules are kept outside this class.
    /// </summary>
    [MetadataType(typeof(Metadata.ParamFileYearlyMetadata))]
    public class ParamFileYearly : EntityBaseType
    {
        #region Data Members
        private int Id1;
        private int Year1;
        private int MaxMonthlyEste1;
        private int MaxYearlyEste1;
        private int RamezanSDate1;
        private int RamezanEDate1;
        private int BranchCode1;
        /// <summary>
        /// Backing fields for the optional second Ramezan range; null means no second range is
        /// stored, and the matching Persian companions then return null.
        /// </summary>
        private Nullable<int> RamezanSDate22;
        private Nullable<int> RamezanEDate22;
        private Branch Branch1;
        /// <summary>
        /// Caches for the Persian companions; null means the conversion has not run yet, and every
        /// getter below treats null as the trigger to convert.
        /// </summary>
        private PersianDateTime? RamezanSDateStandardDatePersian1;
        private PersianDateTime? RamezanEDateStandardDatePersian1;
        private PersianDateTime? RamezanSDateStandardDatePersian21;
        private PersianDateTime? RamezanEDateStandardDatePersian21;
        #endregion

        #region Default ( Empty ) Class Contructor
        // default constructor
        public ParamFileYearly()
        {
        }
        #endregion

        #region Primitive Properties
        public int Id { get{ return Id1; } set{ Id1 = value; } } 
        public int Year { get{ return Year1; } set{ Year1 = value; } } 
        public int MaxMonthlyEste { get{ return MaxMonthlyEste1; } set{ MaxMonthlyEste1 = value; } } 
        public int MaxYearlyEste { get{ return MaxYearlyEste1; } set{ MaxYearlyEste1 = value; } } 
        public int RamezanSDate { get{ return RamezanSDate1; } set{ RamezanSDate1 = value; } } 
        public int RamezanEDate { get{ return RamezanEDate1; } set{ RamezanEDate1 = value; } } 
        public int BranchCode { get{ return BranchCode1; } set{ BranchCode1 = value; } } 
        public Nullable<int> RamezanSDate2 { get{ return RamezanSDate22; } set{ RamezanSDate22 = value; } } 
        public Nullable<int> RamezanEDate2 { get{ return RamezanEDate22; } set{ RamezanEDate22 = value; } } 
        #endregion

        #region Navigation Properties
        /// <summary>
        /// Virtual, so Entity Framework can override it in a proxy and load the related Branch on
        /// demand; BranchCode is the plain int kept alongside it.
        /// </summary>
        public virtual Branch Branch { get{ return Branch1; } set{ Branch1 = value; } } 
        #endregion

        #region Temp Properties ( NOT DataBase Field )
        public PersianDateTime RamezanSDateStandardDatePersian
        {   			
        
            get
            {
                // Converts only while the cache is empty; the setter takes a non-nullable value
                // and cannot clear it, so once filled, a later change to RamezanSDate is not
                // reflected here.
                if (RamezanSDateStandardDatePersian1 == null)
                {
                    RamezanSDateStandardDatePersian1 =
                        RamezanSDate.ConvertToPersianDate();
                }
                return RamezanSDateStandardDatePersian1.Value; 
            }
            set
            {
                RamezanSDateStandardDatePersian1 = value;
            }
        }


        public PersianDateTime? RamezanSDateStandardDatePersian2
        {   			
        
            get
            {
                // An empty cache here may stay empty: when RamezanSDate2 is null nothing is
                // stored, the getter returns null, and the conversion is retried on the next read;
                // assigning null through the setter also makes the next read reconvert.
                if (RamezanSDateStandardDatePersian21 != null)
                {
                    return RamezanSDateStandardDatePersian21;
                }
                else
                {
                    var ramezanSdate = RamezanSDate2;
                    if (ramezanSdate.HasValue)
                    {
                        RamezanSDateStandardDatePersian21 =
                            ramezanSdate.Value.ConvertToPersianDate();
                    }
                }

                return RamezanSDateStandardDatePersian21; 
            }
            set
            {
                RamezanSDateStandardDatePersian21 = value;
            }
        }

        /// <summary>
        /// Same lazy conversion as RamezanSDateStandardDatePersian, but reading RamezanEDate, with
        /// the same staleness once the cache holds a value.
        /// </summary>
        public PersianDateTime RamezanEDateStandardDatePersian
        {   			
        
            get
            {
                if (RamezanEDateStandardDatePersian1 == null)
                {
                    RamezanEDateStandardDatePersian1 =
                        RamezanEDate.ConvertToPersianDate();
                }


                return RamezanEDateStandardDatePersian1.Value; 
            }
            set
            {
                RamezanEDateStandardDatePersian1 = value;
            }
        }


        /// <summary>
        /// Mirrors RamezanSDateStandardDatePersian2 for RamezanEDate2: for example, with
        /// RamezanEDate2 null the first read returns null and caches nothing; after RamezanEDate2
        /// is assigned, the next read converts it and keeps that result.
        /// </summary>
        public PersianDateTime? RamezanEDateStandardDatePersian2
        {   			
        
            get
            {
                if (RamezanEDateStandardDatePersian21 != null)
                {
                    return RamezanEDateStandardDatePersian21;
                }
                else
                {
                    var ramezanEdate = RamezanEDate2;
                    if (ramezanEdate.HasValue)
                    {
                        RamezanEDateStandardDatePersian21 =
                            ramezanEdate.Value.ConvertToPersianDate();
                    }
                }

                return RamezanEDateStandardDatePersian21; 
            }
            set
            {
                RamezanEDateStandardDatePersian21 = value;
            }
        }

        #endregion

    } // class

} // namespace
