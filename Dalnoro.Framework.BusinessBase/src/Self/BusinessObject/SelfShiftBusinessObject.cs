/*
 * Builds SQL text that writes a shift's eight term values and its SST value into the Shifts row
 * whose Shift_No matches. The static builder only returns the statement and does not run it.
 * Otherwise the class is a base business object for shifts, keyed by Shift_No.
 */
using System;
using System.Data.Entity;
using ServiceShared.EntityFrameworkBase;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Helpers;
using Dapper;

namespace Dalnoro.Framework.BusinessBase.Self.BusinessObject
{
    public class SelfShiftBusinessObject : BaseBusinessObject<SelfShift, int>
    {

        #region Sql

        /// <summary>
        /// The placeholders {0} to {9} are filled in argument order, so the eight terms, SST and
        /// the final Shift_No must keep this order.
        /// </summary>
        private const string UpdateShiftTerms = @"UPDATE Shifts				
 SET						
		  Term1 = {0}		
		, Term2 = {1}		
		, Term3 = {2}		
		, Term4 = {3}		
		, Term5 = {4}		
		, Term6 = {5}		
		, Term7 = {6}		
		, Term8 = {7}		
		, SST =   {8}	    
 WHERE Shift_No = {9}	
";

        #endregion

        #region Constructor

        public SelfShiftBusinessObject(DbContext context)
            : base(context)
        {
        }

        #endregion

        #region Propeties

        /// <summary>
        /// Tells the base class which column holds the key for shifts.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get { return "Shift_No"; }
        }

        #endregion

        #region Methods

        #region API

        public static string GetUpdateCommandForShiftSelfInfo(SelfShift entity)
        {
            const string sql = UpdateShiftTerms;

            // Each value is written as its text form. Trim removes the template's leading
            // whitespace and its trailing line break.
            return string.Format(sql,
                                 entity.Term1, entity.Term2, entity.Term3, entity.Term4, entity.Term5,
                                 entity.Term6, entity.Term7, entity.Term8, entity.SST, entity.Shift_No).Trim();
        }

        #endregion

        #endregion


    }
}
