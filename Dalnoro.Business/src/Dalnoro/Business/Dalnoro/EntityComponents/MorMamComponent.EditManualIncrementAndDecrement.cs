/*
 * Edits a stored manual increment or decrement record for an employee. The employee is loaded with
 * its section, then the stored row is found by reference number or, failing that, by employee,
 * start date, open end date and a kind taken from the sign of OverTime. The requested value is
 * checked against the section's parameters and copied onto the stored row, which is then saved and
 * logged in one transaction. Both helper components are disposed in finally blocks whatever the
 * outcome.
 */
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Linq.Expressions;
using LinqKit;
using System.ServiceModel;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class MorMamComponent : BaseComponent
    {
        public Mor_Mam EditManualIncrementAndDecrement(Mor_Mam entity)
        {
            if (entity == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.EntityIsNull);

            InitializeNewEntity(entity);

            ///check for acceptable value for increment and decrement
            var emp_No = entity.Emp_No;
            EmployeeComponent employeeComp = new EmployeeComponent(ParentBizContractComponent, ConnectionString);
            try
            {
                // Section is loaded with the employee because the range check below needs it.
                var employee = employeeComp
                    .GetEmployees(row => row.Emp_No == emp_No, new List<string>() { "Section" })
                    .FirstOrDefault();



                // An unknown employee number fails with UnknownError, not EntityIsNotFound.
                if (employee == null)
                {
                    throw new FaultException<OperationResultStatus>(OperationResultStatus.UnknownError,
                       ServiceHelpers.LocalText.EditEntity_EntityIsNull + " - " + entity.Emp_No
                     );
                }

                global::Dalnoro.Data.Employee emp_section = employee;

                Mor_Mam row_FromDb = null;

                if (entity.RefNumber > 0)
                {
                    var refNO = entity.RefNumber;
                    row_FromDb = QueryMorMams(row => row.RefNumber == refNO, null).FirstOrDefault();

                    // A negative product means the signs differ: stored 4 and incoming -1 give -4,
                    // so an increment cannot be turned into a decrement. A zero on either side
                    // passes.
                    if (row_FromDb != null && entity.OverTime * row_FromDb.OverTime < 0)
                    {
                        throw new FaultException<OperationResultStatus>(OperationResultStatus.EntityIsNotFound,
                           ServiceHelpers.LocalText.EditEntity_EntityIsNull + " - " + entity.RefNumber
                         );
                    }
                }

                // This is reached when no positive reference number was given or it matched no
                // row.
                if (row_FromDb == null)
                {
                    emp_No = entity.Emp_No;
                    short inc_type_;
                    var s_date_ = entity.S_Date;

                    // OverTime 3 gives kind 1; OverTime -2 or 0 gives kind 2.
                    if (entity.OverTime > 0)
                        inc_type_ = 1;
                    else

                        inc_type_ = 2;

                    row_FromDb = QueryMorMams(row_x => row_x.Emp_No == emp_No && row_x.Type == (short)1 && row_x.E_Date == null && row_x.S_Date == s_date_ && row_x.Inc_Type == inc_type_, null).FirstOrDefault();


                }


                if (row_FromDb == null)
                {
                    throw new FaultException<OperationResultStatus>(OperationResultStatus.EntityIsNotFound,
                        ServiceHelpers.LocalText.EditEntity_EntityIsNull + " - " + entity.RefNumber
                      );

                }

                ParamFileComponent paramComp = new ParamFileComponent(ParentBizContractComponent, ConnectionString);
                try
                {
                    // The check runs before copying, so a rejected value throws before the loaded
                    // row is changed.
                    EnsureValueIsInValidRangeToIncrease(entity, emp_section.Section, paramComp);
                    // The loaded row, not the incoming entity, is what gets saved, so the incoming
                    // values are copied onto it first.
                    CopyAllExceptDateAndTypeFields(row_FromDb, entity);

                    // If Edit or CreateLog throws, Complete is never reached and the scope is
                    // disposed without committing the edit.
                    using (TransactionScope scope = AppUtilities.NewTransactionScope())
                    {
                        var newMam = businessObject.Edit(row_FromDb);
                        ParentBizContractComponent.CreateLog(ConnectionString, newMam, ChangeTypesForLog.Update);


                        scope.Complete();
                        return newMam;
                    }
                }
                finally
                {
                    paramComp.Dispose();
                }
            }
            finally
            {
                employeeComp.Dispose();
            }
        }
    }
}
