/*
 * Exposes location operations (counting by filter, deleting by id, inserting employee-location
 * links and listing employees authorized for given locations) by forwarding each call unchanged to
 * one LocationBusinessObject built in the constructor.
 */
#region using

using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.ExtentionsAndUtilities;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;


#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class LocationComponent : BaseComponent
    {
        #region Private Fields

        /// <summary>
        /// Created once per component and shared by every method below, so every call goes through
        /// the connection obtained at construction.
        /// </summary>
        private readonly LocationBusinessObject _locationBusinessObject;

        #endregion

        #region Constructor
        public LocationComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
            // The business object uses its own ADO.NET connection, not the Entity Framework
            // context given to the base class.
            var connection = BusinessObject.GetOpenConnection();
            _locationBusinessObject=new LocationBusinessObject(connection);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The count is produced entirely by the business object from the filter; no Entity
        /// Framework query is made here.
        /// </summary>
        public int GetCount(LocationFilter filter)
        {
            return _locationBusinessObject.GetCount(filter);
        }

        public bool Delete(int id)
        {
            return _locationBusinessObject.Delete(id);
        }

        #endregion

        public void InsertEmpLoc(List<DtoEmpLoc> employeeLocations)
        {
            _locationBusinessObject.InsertEmpLoc(employeeLocations);
        }

        /// <summary>
        /// The list comes straight from the business object; this method adds no filtering or
        /// ordering of its own.
        /// </summary>
        public List<DtoEmpLoc> GetLocationAuthorizedEmployee(List<int> locIds)
        {
            return _locationBusinessObject.GetLocationAuthorizedEmployee(locIds);
        }
    }
}
