/*
 * Carries the status of one save, keyed by an employee number and an integer Date, as an
 * OperationResultStatus.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class OverSaveResult 
    {
        #region Members=>
        private Int32 _Emp_No;
        private Int32 _Date;
        /// <summary>
        /// Stays at the enum's zero value unless the caller sets it, so an unset result cannot be
        /// told apart from that member.
        /// </summary>
        private OperationResultStatus _SaveResult;
        //<= Members
        #endregion
        public OverSaveResult()
        {
        }
        public Int32 Emp_No
        {
            get { return _Emp_No; }
            set { _Emp_No = value; }
        }
        public Int32 Date
        {
            get { return _Date; }
            set { _Date = value; }
        }
        public OperationResultStatus SaveResult
        {
            get { return _SaveResult; }
            set { _SaveResult = value; }
        }
    }
}
