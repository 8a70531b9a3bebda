/*
 * Runs person search, count, insert, update and delete, each through a new PersonConductor bound
 * to a SQL connection made for that one call and disposed when it returns. Insert, Update and
 * Delete validate their input first, so bad input throws InputParameterValidationException before
 * any connection is made. Search and GetCount pass their arguments on without checks.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using ServiceShared;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using ServiceShared.ServiceLayerShared;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public class PersonComponent : BaseComponent
    {
        public PersonComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
        }

        public List<DtoPerson> Search(PagingData<PersonFilter, PersonSortEnumeration> pagingData)
        {
            // The connection's using block covers the conductor's whole call, so the result is
            // fully built before the connection is disposed.
            using (System.Data.SqlClient.SqlConnection sqlConnection = SharedParameter.GenerateSqlConnection())
            {
                return new PersonConductor(this.Database.SetSqlConnection(sqlConnection), this.SharedParameter)._Search(pagingData);
            }
        }

        public int GetCount(PersonFilter filter)
        {
            using (System.Data.SqlClient.SqlConnection sqlConnection = SharedParameter.GenerateSqlConnection())
            {
                return new PersonConductor(this.Database.SetSqlConnection(sqlConnection), this.SharedParameter)._GetCount(filter);
            }
        }

        public bool Update(DtoPerson person)
        {
            CheckCommand(person);
            using (System.Data.SqlClient.SqlConnection sqlConnection = SharedParameter.GenerateSqlConnection())
            {
                return new PersonConductor(this.Database.SetSqlConnection(sqlConnection), this.SharedParameter)._Update(person);
            }
        }

        public bool Delete(string id)
        {
            // The id must pass the same national-code rule that Insert and Update apply to
            // PersonnelId.
            CheckCommand(id);
            using (System.Data.SqlClient.SqlConnection sqlConnection = SharedParameter.GenerateSqlConnection())
            {
                return new PersonConductor(this.Database.SetSqlConnection(sqlConnection), this.SharedParameter)._Delete(id);
            }
        }

        public DtoPerson Insert(DtoPerson person)
        {
            CheckCommand(person);
            using (System.Data.SqlClient.SqlConnection sqlConnection = SharedParameter.GenerateSqlConnection())
            {
                return new PersonConductor(this.Database.SetSqlConnection(sqlConnection), this.SharedParameter)._Insert(person);
            }
        }

        /// <summary>
        /// A null person is reported with the not-found status rather than invalid data.
        /// </summary>
        private void CheckCommand(DtoPerson person)
        {
            if (person == null)
            {
                throw new InputParameterValidationException(global::Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.Person_Person_NotFound);
            }
            CheckCommand(person.PersonnelId);
            // string.Concat treats null as empty, so this rejects only when all three credential
            // fields are null or whitespace; a blank username with a non-blank password passes.
            if (string.IsNullOrWhiteSpace(string.Concat(person.Credential.UserName, person.Credential.Password, person.Credential.PasswordCheck)))
            {
                throw new InputParameterValidationException(global::Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.Person_Person_UsernamePasswordCanNotBeEmpty);
            }
        }

        private void CheckCommand(string id)
        {
            // The blank test short-circuits, so IsValidNationalCode only sees non-blank ids.
            if (string.IsNullOrWhiteSpace(id) || !IsValidNationalCode(id))
            {
                throw new InputParameterValidationException(global::Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.Person_Person_InvalidData);
            }
        }
    }
}
