/*
 * Flat read model of an employee summary: identity numbers, several name forms, dates, status
 * flags, and code-and-title pairs for section, employment type, grade and position, plus branch
 * and two auxiliary texts. Every property just stores what it is given, and no related fields are
 * derived from one another. The only computed member, IsHourlyContract, compares the grade number
 * against an integer returned by Holders.EmbeddedResourceReader.ReadInt32.
 */
#pragma warning disable 1591

namespace Dalnoro.Data
{
    using System;
    using Dalnoro.SharedConcepts;
    
    public class ViewLogEmployeeSummaryInformation : EntityBaseType
    {
        private int _id;
        private int _empNo;
        /// <summary>
        /// Pers_No is a long while Emp_No is an int, so the two numbers cannot be assumed to fit
        /// the same type or to be interchangeable.
        /// </summary>
        private long _persNo;
        private string _name;
        private string _family;
        /// <summary>
        /// NameFamily and FamilyName are stored separately from Name and Family. Setting one never
        /// rebuilds the others, so a caller changing a name must update all four to keep them
        /// consistent.
        /// </summary>
        private string _nameFamily;
        private string _familyName;
        private string _nationalId;
        /// <summary>
        /// Both dates are plain integers, not DateTime, and nothing here converts or validates
        /// them. _endDate is nullable, so a missing end date reads as null rather than zero.
        /// </summary>
        private int _empDate;
        private int? _endDate;
        /// <summary>
        /// Stored as a raw byte code with no enumeration mapping it here, so any value from 0 to
        /// 255 is accepted.
        /// </summary>
        private byte _gender;
        private bool _isCut;
        /// <summary>
        /// Is_Uniq is a short, not a bool like the neighbouring flags, so it can hold values other
        /// than 0 and 1.
        /// </summary>
        private short _isUniq;
        private bool _sysActive;
        private int _secNo;
        private short _fixKar;
        private string _sectionTitle;
        private int _empType;
        private string _empTypeTitle;
        private int _gradeNo;
        private string _gradeTitle;
        /// <summary>
        /// Nullable like _endDate: a record without a position number reads as null, whereas
        /// Grade_No and Sec_No default to 0.
        /// </summary>
        private int? _posNo;
        private int _branchCode;
        private string _positionTitle;
        private string _auxiliaryTextTen;
        private string _auxiliaryTextEleven;
        
        /// <summary>
        /// After construction, strings are null, numbers are 0, flags are false and the two
        /// nullable ints are null until assigned.
        /// </summary>
        public ViewLogEmployeeSummaryInformation()
        {
        }

        /// <summary>
        /// True only when Grade_No equals the integer that ReadInt32(3132) returns. That value is
        /// looked up again on each read because nothing caches it, and any exception from the call
        /// surfaces here.
        /// </summary>
        public bool IsHourlyContract {
            get
            {
                // A Grade_No left at its default of 0 matches only if the lookup also returns 0.
                return (Grade_No == Holders.EmbeddedResourceReader.ReadInt32(3132));
            } 
        }
        
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        
        public int Emp_No
        {
            get
            {
                return _empNo;
            }
            set
            {
                _empNo = value;
            }
        }
        
        public long Pers_No
        {
            get
            {
                return _persNo;
            }
            set
            {
                _persNo = value;
            }
        }
        
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        
        public string Family
        {
            get
            {
                return _family;
            }
            set
            {
                _family = value;
            }
        }
        
        public string NameFamily
        {
            get
            {
                return _nameFamily;
            }
            set
            {
                _nameFamily = value;
            }
        }
        
        public string FamilyName
        {
            get
            {
                return _familyName;
            }
            set
            {
                _familyName = value;
            }
        }
        
        public string NationalId
        {
            get
            {
                return _nationalId;
            }
            set
            {
                _nationalId = value;
            }
        }
        
        public int Emp_Date
        {
            get
            {
                return _empDate;
            }
            set
            {
                _empDate = value;
            }
        }
        
        /// <summary>
        /// HasValue separates an open-ended record from one with an end date; reading .Value while
        /// it is null throws InvalidOperationException.
        /// </summary>
        public Nullable<int> End_Date
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
            }
        }
        
        public byte Gender
        {
            get
            {
                return _gender;
            }
            set
            {
                _gender = value;
            }
        }
        
        public bool IsCut
        {
            get
            {
                return _isCut;
            }
            set
            {
                _isCut = value;
            }
        }
        
        public short Is_Uniq
        {
            get
            {
                return _isUniq;
            }
            set
            {
                _isUniq = value;
            }
        }
        
        /// <summary>
        /// Sys_Active and IsCut are independent stored flags, and no rule here ties either one to
        /// the other or to End_Date.
        /// </summary>
        public bool Sys_Active
        {
            get
            {
                return _sysActive;
            }
            set
            {
                _sysActive = value;
            }
        }
        
        public int Sec_No
        {
            get
            {
                return _secNo;
            }
            set
            {
                _secNo = value;
            }
        }
        
        public short Fix_Kar
        {
            get
            {
                return _fixKar;
            }
            set
            {
                _fixKar = value;
            }
        }
        
        public string SectionTitle
        {
            get
            {
                return _sectionTitle;
            }
            set
            {
                _sectionTitle = value;
            }
        }
        
        /// <summary>
        /// Emp_Type and EmpTypeTitle, like Grade_No with GradeTitle and Sec_No with SectionTitle,
        /// are code-and-title pairs stored side by side, so changing a code does not refresh its
        /// title.
        /// </summary>
        public int Emp_Type
        {
            get
            {
                return _empType;
            }
            set
            {
                _empType = value;
            }
        }
        
        public string EmpTypeTitle
        {
            get
            {
                return _empTypeTitle;
            }
            set
            {
                _empTypeTitle = value;
            }
        }
        
        /// <summary>
        /// This is also the input to IsHourlyContract, so assigning a new grade changes that
        /// property's result on its next read.
        /// </summary>
        public int Grade_No
        {
            get
            {
                return _gradeNo;
            }
            set
            {
                _gradeNo = value;
            }
        }
        
        public string GradeTitle
        {
            get
            {
                return _gradeTitle;
            }
            set
            {
                _gradeTitle = value;
            }
        }
        
        public Nullable<int> Pos_No
        {
            get
            {
                return _posNo;
            }
            set
            {
                _posNo = value;
            }
        }
        
        /// <summary>
        /// Same int type as Service.BranchCode, so the two can be compared without conversion.
        /// </summary>
        public int BranchCode
        {
            get
            {
                return _branchCode;
            }
            set
            {
                _branchCode = value;
            }
        }
        
        /// <summary>
        /// This title is paired with Pos_No but not linked to it, so it can be set even while
        /// Pos_No is null.
        /// </summary>
        public string PositionTitle
        {
            get
            {
                return _positionTitle;
            }
            set
            {
                _positionTitle = value;
            }
        }
        
        /// <summary>
        /// The two auxiliary texts have no meaning assigned here; they are stored and returned
        /// unchanged and are null by default.
        /// </summary>
        public string AuxiliaryTextTen
        {
            get
            {
                return _auxiliaryTextTen;
            }
            set
            {
                _auxiliaryTextTen = value;
            }
        }
        
        public string AuxiliaryTextEleven
        {
            get
            {
                return _auxiliaryTextEleven;
            }
            set
            {
                _auxiliaryTextEleven = value;
            }
        }
    }
}
#pragma warning restore 1591
