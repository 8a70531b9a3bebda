/*
 * Extends EmployeeSummaryInformation with two plain settable values: a 16-bit FloatingType code
 * and a FloatingState flag.
 */
using System;
using System.Data.SqlClient;

using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeFloatingType : EmployeeSummaryInformation
    {
        #region Members
        private Int16 _FloatingType;
        /// <summary>
        /// False until assigned, like any uninitialized bool field.
        /// </summary>
        private bool _FloatingState;
        #endregion
        public EmployeeFloatingType()
        {
        }
        public Int16 FloatingType
        {
            get { return _FloatingType; }
            set { _FloatingType = value; }
        }
        public bool FloatingState
        {
            get { return _FloatingState; }
            set { _FloatingState = value; }
        }
    }
}
