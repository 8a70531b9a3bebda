/*
 * Holds a branch code paired with an activation date as a plain mutable record whose properties
 * read and write their backing fields directly, without validation.
 */
namespace SelleZo.Business.NewModules
{
    using System;

    public class BranchActivatorInfo
    {
        /// <summary>
        /// کد شعبه
        /// </summary>
        private int branchCode;

        /// <summary>
        /// تاریخ فعالسازی
        /// </summary>
        private DateTime activationDate;

        /// <summary>
        /// Any int is accepted, including zero or negative values.
        /// </summary>
        public int BranchCode
        {
            get
            {
                return this.branchCode;
            }
            set
            {
                this.branchCode = value;
            }
        }

        /// <summary>
        /// Until set, this returns DateTime.MinValue, the field's default.
        /// </summary>
        public DateTime ActivationDate
        {
            get
            {
                return this.activationDate;
            }
            set
            {
                this.activationDate = value;
            }
        }
    }
}
