/*
 * Holds one record of an employee number, two PersianDateTime bounds and a short type code. The
 * type code is also exposed as a CardNumberEnumeration through a read-only cast, and the setters
 * store values without checks.
 */
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationMorMamInfo
    {
        public CalculationMorMamInfo() { }
        int _Emp_No;
        PersianDateTime _S_Date;
        PersianDateTime _E_Date;
        short _Type;

        public int Emp_No
        {
            get { return _Emp_No; }
            set { _Emp_No = value; }
        }

        public PersianDateTime S_Date
        {
            get { return _S_Date; }
            set { _S_Date = value; }
        }

        public PersianDateTime E_Date
        {
            get { return _E_Date; }
            set { _E_Date = value; }
        }

        public short Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Cast from Type on each read, so it follows later changes to Type. A short with no
        /// matching enum member still casts without error and gives an unnamed enum value.
        /// </summary>
        public CardNumberEnumeration MorMamTypeEnum
        {
            //Careful Don't Change the table 
            get { return (CardNumberEnumeration)this.Type; }
        }

    }

}
