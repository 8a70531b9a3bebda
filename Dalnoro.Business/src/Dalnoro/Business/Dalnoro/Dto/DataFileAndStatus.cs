/*
 * Plain mutable holder pairing a long Id, a short Duration and a CardNumberEnumeration status,
 * where each property reads and writes its backing field with no checks.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class DataFileAndStatus
    {
        #region Members=>
        private long _Id;
        private short _Duration;
        /// <summary>
        /// Holds the enum's zero value until a caller assigns one.
        /// </summary>
        private CardNumberEnumeration _StatusEnum;
        //<= Members
        #endregion
        public DataFileAndStatus()
        {
        }
        public long Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public short Duration
        {
            get { return _Duration; }
            set { _Duration = value; }
        }
        public CardNumberEnumeration StatusEnum
        {
            get { return _StatusEnum; }
            set { _StatusEnum = value; }
        }
    }
}
