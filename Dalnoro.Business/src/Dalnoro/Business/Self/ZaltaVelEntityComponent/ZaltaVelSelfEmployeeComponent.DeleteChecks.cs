/*
 * Guards an employee deletion by throwing an exception at the first of four checks that fails: the
 * employee counts as national, the shared employee component finds its national code or its
 * personnel code, or visit cards exist for its national code. Each exception message joins a
 * high-gravity BusinessZaltaVel message with the offending code. The visit-card lookup runs
 * through a separate personnel workspace built from this component's own connection string.
 */
using System;
using System.Collections.Generic;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    public partial class ZaltaVelSelfEmployeeComponent : SelfBaseComponent
    {
        #region initial

        /// <summary>
        /// Returns normally only when every check passes; the first failing check ends the method,
        /// so the order of checks decides which exception a caller sees.
        /// </summary>
        private void EnsureEmployeeCanBeDeleted(Employee employee)
        {

            // National employees are rejected before the shared component is created, so this path
            // has nothing to dispose.
            if (Employee.IsNational(employee))
            {
                throw new Exception(OperationResultStatus.UselessCode,
                    ExceptionsMessageContainer.GetMessage(
                        MessageAssemblyType.BusinessZaltaVel
                        , MessageGravity.High, ErrorCode.UselessCode)
                        + " : " + employee.NationalCode);
            }

            var sharedEmpCp = new SharedEmployeeComponent();
            // The try/finally disposes the shared component whether a check throws or all of them
            // pass.
            try
            {
                if (sharedEmpCp.SelfEmployeeNoExists(employee.NationalCode))
                {
                    throw new Exception(OperationResultStatus.EmployeeWithNationalCodeAlreadyExists,
                        ExceptionsMessageContainer.GetMessage(
                            MessageAssemblyType.BusinessZaltaVel
                            , MessageGravity.High, ErrorCode.EmployeeWithNationalCodeAlreadyExists)
                            + " : " + employee.NationalCode);
                }
                if (sharedEmpCp.SelfPersonnelNoExists(employee.PersonnelCode))
                {
                    throw new Exception(OperationResultStatus.EmployeeWithPersonnelCodeAlreadyExists,
                        ExceptionsMessageContainer.GetMessage(
                            MessageAssemblyType.BusinessZaltaVel
                            , MessageGravity.High, ErrorCode.EmployeeWithPersonnelCodeAlreadyExists)
                            + " : " + employee.PersonnelCode);
                }
                // The workspace reuses the current Context's connection string, so the visit-card
                // query reaches the same database, while provider, timeout and mode come from
                // ConnectionDefaults.
                var connectionConfiguration = new ConnectionConfiguration();

                connectionConfiguration.ConnectionString = Context.Database.Connection.ConnectionString;
                connectionConfiguration.ProviderName = ConnectionDefaults.ProviderName;
                connectionConfiguration.CommandTimeout = ConnectionDefaults.CommandTimeout;
                connectionConfiguration.ConnectionMode = ConnectionDefaults.ConnectionMode;

                var visitCardComponent = new VisitCardComponent(new EmployeeComponent(uow: new PersonnelWorkspace(connectionConfiguration)), UserSession);
                // FindVisitCards takes a list of keys, so the single national code is wrapped in a
                // one-element list; a null or empty result lets the check pass.
                var visitCardList = new List<long>();
                visitCardList.Add(employee.NationalCode);
                if (CollectionHelper.IsCollectionNotNullOrEmpty(visitCardComponent.FindVisitCards(visitCardList)))
                {
                    throw new Exception(OperationResultStatus.EmployeeVisitCardAlreadyExists,
                        ExceptionsMessageContainer.GetMessage(
                            MessageAssemblyType.BusinessZaltaVel
                            , MessageGravity.High, ErrorCode.EmployeeVisitCardAlreadyExists)
                            + " : " + employee.NationalCode);
                }
            }
            finally
            {
                if (sharedEmpCp != null)
                    sharedEmpCp.Dispose();
            }
        }
        #endregion

    }
}
