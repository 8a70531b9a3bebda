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
    // Another version of this component, moved unchanged: listing, adding and editing a location
    // read DtoLocation members (Coordinate, GetId, GetTitle, SetCoordinate, SetUserCount) and DtoEmpLoc.Id
    // that this version's DTOs do not have, and rule values (DalnoroRules.Min/MaxCoordinates,
    // MinLocationCoordinate, DalnoroFields) and an AppException that stand nowhere.
    public partial class LocationComponent
    {
        /// <summary>
        /// Each returned location's Coordinate is replaced by its first point only, and UserCount
        /// is set from the employee links. The stored list is not returned to the caller.
        /// </summary>
        public List<DtoLocation> GetAll(PagingData<LocationFilter,LocationSortEnumeration>pagingData)
        {
            var dtoLocations = _locationBusinessObject.GetAll(pagingData);
            // Returning early skips the employee lookup when the page is empty.
            if(dtoLocations.IsCollectionNullOrEmpty()){return dtoLocations;}
            // One lookup covers all ids on the page, which avoids a query per location.
            var locationAuthorizedEmployee = GetLocationAuthorizedEmployee(dtoLocations.Select(dtoLocation => dtoLocation.Id).ToList());
            foreach (var dtoLocation in dtoLocations)
            {
                string coordinateString;
                // A null or empty coordinate string is passed through unchanged.
                if (dtoLocation.Coordinate.IsStringNullOrEmpty())
                {
                    coordinateString = dtoLocation.Coordinate;
                }
                else
                {
                    var coordinates = dtoLocation.Coordinate.DeserializeObject<List<DtoCoordinate>>();
                    var firstOrDefault = coordinates.FirstOrDefault();
                    // A valid but empty point list shows DefaultCoordinate instead of a point.
                    coordinateString = firstOrDefault == null ? DalnoroFields.DefaultCoordinate : firstOrDefault.ToString();
                }
                dtoLocation.SetCoordinate(coordinateString);
                // Links with this location's Id are counted, so duplicate links raise the count.
                var empIds = locationAuthorizedEmployee.Where(empLoc => empLoc.Id== dtoLocation.Id).ToList();
                dtoLocation.SetUserCount(empIds.Count());
            }

            return dtoLocations;
        }

        public DtoLocation Add(DtoLocation location)
        {
            CheckLocation(location, true);
            return _locationBusinessObject.Add(location);
        }

        public bool Update(DtoLocation location)
        {
            CheckLocation(location, false);
            return _locationBusinessObject.Update(location);
        }

        /// <summary>
        /// Used by Add with the id check and by Update without it. The first failed rule throws
        /// InvalidParameterGiven, except a null location, which throws UndefinedObjectGiven.
        /// </summary>
        private void CheckLocation(DtoLocation location, bool needForCheckLocationId)
        {
            if (location == null)
            {
                throw AppException.GetException(OperationResultStatus.UndefinedObjectGiven);
            }

            if (needForCheckLocationId)
            {
                CheckLocationId(location.GetId());
            }

            if (location.GetTitle().IsStringNullOrEmpty())
            {
                throw AppException.GetException(OperationResultStatus.InvalidParameterGiven);
            }

            // The length check only applies to a non-empty string. Shorter JSON is rejected before
            // it is parsed.
            if (!location.Coordinate.IsStringNullOrEmpty())
            {
                if (location.Coordinate.Length < DalnoroRules.MinLocationCoordinate)
                {
                    throw AppException.GetException(OperationResultStatus.InvalidParameterGiven);
                }
            }

            // This runs even when Coordinate is null or empty, so such a location passes only if
            // deserializing gives a non-empty list. Otherwise it is rejected here.
            var coordinates = location.Coordinate.DeserializeObject<List<DtoCoordinate>>();
            if (coordinates.IsCollectionNullOrEmpty())
            {
                throw AppException.GetException(OperationResultStatus.InvalidParameterGiven);
            }

            // Coordinate is known non-empty here, since an empty list already threw. The count
            // must fall between MinCoordinates and MaxCoordinates inclusive.
            if (!location.Coordinate.IsStringNullOrEmpty())
            {
                if (coordinates.Count > DalnoroRules.MaxCoordinates)
                {
                    throw AppException.GetException(OperationResultStatus.InvalidParameterGiven);
                }
            }

            if (!location.Coordinate.IsStringNullOrEmpty())
            {
                if (coordinates.Count < DalnoroRules.MinCoordinates)
                {
                    throw AppException.GetException(OperationResultStatus.InvalidParameterGiven);
                }
            }
        }

        /// <summary>
        /// Only negative ids fail, so an id equal to Zero passes.
        /// </summary>
        private void CheckLocationId(int id)
        {
            if (id < DalnoroFields.Zero)
            {
                throw AppException.GetException(OperationResultStatus.InvalidParameterGiven);
            }
        }
    }
}
