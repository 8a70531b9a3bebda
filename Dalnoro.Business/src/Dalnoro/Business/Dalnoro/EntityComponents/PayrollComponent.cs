/*
 * Holds the payroll logic of a partial component class. It searches pay structures, validates a
 * list of pay structures and builds the payroll report field list for a branch. Validation first
 * checks each item and rejects repeated structure codes. It then builds a payroll query and runs
 * it against the database, turning any failure into a single validation error. The field list
 * starts with fixed columns and then adds entries from the branch's payroll reporting cards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class PayrollComponent : BaseComponent
    {
        private bool isDisposed;

        /// <summary>
        /// Takes a predicate builder and calls ToList, so the query is enumerated here and the
        /// caller gets a materialized list.
        /// </summary>
        public List<PayStructure> PublicSearchForPayStructures(ServicePredicateBuilder<PayStructure> predicate)
        {
            var result = QueryPayStructures(predicate);
            return result.ToList();
        }

        /// <summary>
        /// Same as the overload above, but filters with a LINQ expression through a different query
        /// helper.
        /// </summary>
        public List<PayStructure> PublicSearchForPayStructures(Expression<Func<PayStructure, bool>> expression)
        {
            var result = QueryPayStructuresByPredicate(expression);
            return result.ToList();
        }

        public void ValidateStructure(List<PayStructure> payStructures)
        {
            // A null or empty list passes without any validation and without touching the
            // database.
            if (CollectionHelper.IsCollectionNullOrEmpty(payStructures))
                return;

            foreach (var item in payStructures)
            {
                int? structId;
                structId = item.Struct_Code;

                // Each item is validated before its duplicate check, so an invalid item throws
                // before any duplicate is reported.
                ValidatePayStructure(item);

                // The ForeignPrice code may repeat, but any other code may not. For example, codes
                // [5, 5] give a count of 2 on the first item and throw, while two ForeignPrice
                // entries pass. Count rescans the whole list for every item.
                if (structId != ((int)DalnoroDefinitions.SystemStructCodeEnumeration.ForeignPrice))
                {
                    if (payStructures.Count(p => p.Struct_Code == structId) > 1)
                    {
                        throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.InvalidPayrollStructure);
                    }
                }
            }

            // Any exception in this block, whether from building the query, opening the connection
            // or running the SQL, is replaced by AmlakProceduresHadError. The original exception
            // is not attached.
            try
            { 
                var structs = payStructures;
                var fields = new List<int>();
                // The field list holds only the ForeignPrice code and is passed to
                // BuildPayrollQuery together with the structures and the two literal arguments.
                fields.Add((int)DalnoroDefinitions.SystemStructCodeEnumeration.ForeignPrice);

                string sprAmlak = BuildPayrollQuery(structs, fields, 31, 32);

                DataTable Karkerd = new DataTable();
                Karkerd.TableName = "Karkerd";

                DataTable dt = Karkerd;
                // The connection uses the data context's connection string. SqlDataAdapter.Fill
                // opens the closed connection itself and closes it again afterwards.
                using (SqlConnection conn = new SqlConnection(this.Database.Database.Connection.ConnectionString))
                {
                    using (SqlDataAdapter da = new SqlDataAdapter(sprAmlak, conn))
                    {
                        int dataFilledCount = da.Fill(dt);
                    }
                }
            }
            catch(Exception)
            {
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.AmlakProceduresHadError);
            }
        }

        /// <summary>
        /// The result holds five fixed fields and then the entries added for each payroll reporting
        /// card of the branch.
        /// </summary>
        public PayrollFieldCollection SearchInPayrollFields(int branchCode)
        {
            PayrollFieldCollection result = new PayrollFieldCollection();
            result.Add(new PayrollFieldInfo { Name = "Year", Title = "Year" });
            result.Add(new PayrollFieldInfo { Name = "Month", Title = "Month" });
            result.Add(new PayrollFieldInfo { Name = "Emp_No", Title = "Emp_No" });
            result.Add(new PayrollFieldInfo { Name = "Pers_No", Title = "Pers_No" });
            result.Add(new PayrollFieldInfo { Name = "R_Not_Emp", Title = "R_Not_Emp" });

            using (var branchComponent = new BranchComponent(this.Database, this.SharedParameter))
            {
                // The branch is looked up among the current user's cached branches. A null result
                // is reported as an invalid branch code.
                var branch = branchComponent.SearchCurrentUserCachedBranches(row => row.BranchCode == branchCode);
                if (branch == null)
                    throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.InvalidBranchCode);

                using (var cardComponent = new CardComponent(this.Database, this.SharedParameter))
                {
                    List<BranchCard> cards = cardComponent.SearchCardsByBranch(branchCode,
                        DalnoroDefinitions.CardUsageTypeEnumeration.PayrollReporting);
                    // When the branch has no reporting cards, only the five fixed fields are
                    // returned.
                    if (CollectionHelper.IsCollectionNullOrEmpty(cards))
                        return result;

                    foreach (BranchCard item in cards)
                    {
                        // A non-payment card adds two entries with the same Name, the second
                        // titled with an " R_St" suffix. A payment card adds one entry only when
                        // its type is LoanAmount or CounterAmount, and other payment cards are
                        // skipped. For example, one non-payment card plus one loan card gives 5 +
                        // 2 + 1 = 8 entries.
                        if (item.Sum_Type != DalnoroDefinitions.RsTypeEnumeration.Payment)
                        {
                            result.Add(new PayrollFieldInfo { Name = item.Title_Enu, Title = item.PersianTitle_Enu });
                            result.Add(new PayrollFieldInfo { Name = item.Title_Enu, Title = item.PersianTitle_Enu + " R_St" });
                        }
                        else if (item.LnAmnt_Type == DalnoroDefinitions.CardTimerCounterEnumeration.LoanAmount)
                        {
                            result.Add(new PayrollFieldInfo { Name = item.Title_Enu, Title = item.PersianTitle_Enu });
                        }
                        else if (item.LnAmnt_Type == DalnoroDefinitions.CardTimerCounterEnumeration.CounterAmount)
                        {
                            result.Add(new PayrollFieldInfo { Name = item.Title_Enu, Title = item.PersianTitle_Enu });
                        }
                    }
                    //Add nobat_prsnt
                    BranchCard nobatPresentCard = cards.FirstOrDefault(p => p.Title_Enu == SharedNames.PayrollFields.DalnoroDefaults.NobatPresent);
                    // This card may already have been added by the loop, so its Name can appear
                    // again here with the title "Peldavia_Prsnt".
                    if (nobatPresentCard != null)
                    {
                        // FirstOrDefault picks only the first matching card, so at most one such
                        // entry is appended.
                        result.Add(new PayrollFieldInfo { Name = nobatPresentCard.Title_Enu, Title = "Peldavia_Prsnt" });
                    }
                    return result;
                }
            }
        }
    }
}
