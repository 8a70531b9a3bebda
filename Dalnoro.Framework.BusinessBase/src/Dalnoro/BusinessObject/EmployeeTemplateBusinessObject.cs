/*
 * Stores and reads EmployeeTemplate rows through the shared base business object, and adds two
 * read-only summaries that count templates per producer and enroll type for a list of employee
 * numbers. Before an insert or update the entity goes through ValidateEntity, and a delete is
 * refused when the entity is null. The summaries do not query through the entity context. Each
 * opens its own SqlConnection with the context's connection string, runs SQL with Dapper and maps
 * the rows onto DtoTemplateSummery, using the context's command timeout.
 */
using System.Collections.Generic;
using ServiceShared.EntityFrameworkBase;
using Dalnoro.Data;
using System.Linq;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Data.SqlClient;
using Dapper;
using Dalnoro.Common;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
	public class EmployeeTemplateBusinessObject : BaseBusinessObject<EmployeeTemplate, int>
	{
		private const string TemplateKeyFormat = "{0}%{1}%{2}%{3}%{4}";

		public EmployeeTemplateBusinessObject(DalnoroEntities context)
			: base(context)
		{

		}

		/// <summary>
		/// The base class uses this as the name of the key column for EmployeeTemplate.
		/// </summary>
		protected override string IdentifierColumnName
		{
			get
			{
				return "Id";
			}
		}

		protected override void BeforeAddOrInsert(EmployeeTemplate entity)
		{
            ValidateEntity(this, entity);
		}


		protected override void BeforeUpdateOrSaveChanges(EmployeeTemplate entity)
		{
			ValidateEntity(this, entity);
		}


		/// <summary>
		/// Only null is rejected here, with an exception built from CanNotDeleteIsnullObject; any
		/// non-null entity goes on to deletion.
		/// </summary>
		protected override void BeforeRemoveOrDelete(EmployeeTemplate entity)
		{
			if (entity == null)
				throw Exceptionator.Create(OperationResultStatus.CanNotDeleteIsnullObject);
		}

        /// <summary>
        /// string.Format fills {0} with the comma-joined employee numbers and {1} with the
        /// comma-joined IPT values. A template counts only if some product has the same producer
        /// and enroll standard and one of those IPT values. Rows are grouped per employee,
        /// producer, enroll type and standard.
        /// </summary>
        private string _query = @"SELECT Emp_No,
                                                          et.ProducerNo,
                                                          EnrollType,
                                                          et.EnrollStandard,
                                                          COUNT(*)          AS TemplateCount
                                                   FROM   EmployeeTemplate  AS et
                                                   WHERE  et.Emp_No IN ({0})
                                                          AND EXISTS (
                                                                  SELECT 1
                                                                  FROM   Products p
                                                                  WHERE  p.ProducerNo = et.ProducerNo
                                                                         AND p.EnrollStandard = et.EnrollStandard
                                                                         AND p.IPT IN ({1})
                                                              )
                                                   GROUP BY
                                                          Emp_No,
                                                          et.ProducerNo,
                                                          EnrollType,
                                                          et.EnrollStandard
                                                   ORDER BY
                                                          Emp_No,
                                                          et.ProducerNo,
                                                          EnrollType";

        public List<DtoTemplateSummery> EmployeeTemplateSummery(List<long> employeeNumbers)
        {
            // Returning early on a null or empty list also keeps an empty IN () out of the SQL.
            if (employeeNumbers.IsCollectionNullOrEmpty())
                return new List<DtoTemplateSummery>();

            // The cast requires the context to run on SQL Server, or it throws
            // InvalidCastException. The new connection is disposed when the using block ends.
            using (var connection = new SqlConnection(((SqlConnection)Context.Database.Connection).ConnectionString))
            {
                // The arguments null, null and false mean no parameters, no transaction and
                // unbuffered rows. ToList has to run inside the using block, because the rows can
                // only be read while the connection is still open.
                return connection.Query<DtoTemplateSummery>(
                                    @"SELECT ProducerNo,
                                                                      EnrollType,
                                                                      COUNT(*)          AS TemplateCount
                                                               FROM   EmployeeTemplate  AS et
                                                               WHERE  et.Emp_No IN (" + string.Join(",", employeeNumbers) + @")
                                                               GROUP BY
                                                                      et.ProducerNo,
                                                                      et.EnrollType
                                                               ORDER BY
                                                                      et.ProducerNo,
                                                                      et.EnrollType",
                                                               null, null, false, Context.Database.CommandTimeout)
                 .ToList();
            }
        }

        public List<DtoTemplateSummery> EmployeeTemplateSummeryWithEmployee(List<int> employeeNumbers, List<int> ipt = null)
        {
            if (employeeNumbers.IsCollectionNullOrEmpty())
                return new List<DtoTemplateSummery>();

            // A null or empty ipt list becomes the two values 18 and 20, so the EXISTS filter
            // always has values in its IN list.
            if (ipt.IsCollectionNullOrEmpty())
            { ipt = new List<int>(); ipt.Add(18); ipt.Add(20); }

            using (var connection = new SqlConnection(((SqlConnection)Context.Database.Connection).ConnectionString))
            {
                var empls = string.Join(",", employeeNumbers);
                var iptJoin = string.Join(",", ipt);

                // For example, employees [5, 7] with the default ipt give "et.Emp_No IN (5,7)" and
                // "p.IPT IN (18,20)".
                var formattedQuery = string.Format(_query, empls, iptJoin);
                return connection.Query<DtoTemplateSummery>(formattedQuery, null, null, false, Context.Database.CommandTimeout)
                 .ToList();
            }
        }
    }
}
