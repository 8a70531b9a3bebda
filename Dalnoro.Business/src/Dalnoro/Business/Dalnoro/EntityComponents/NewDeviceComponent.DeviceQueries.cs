/*
 * Loads devices by id, optionally attaching each device's gate and product, and runs predicate
 * queries against cached device data. The id-based methods build a DeviceSearchParams holding the
 * ids and two flags, then pass it to FetchDevicesWithDetails. That method reads devices from the
 * repository and fills in related entities from the gate and product components.
 * LoadDevicesAndValidate also compares the returned ids with the requested ones. The tenant cache
 * query requires a current user account id and combines the caller's predicate with
 * InFixedCondition before querying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Logic;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDeviceComponent : NewBaseComponent
    {
        /// <summary>
        /// A null or empty id list returns a new empty list without querying; otherwise the ids and
        /// both flags go to FetchDevicesWithDetails. The body matches SearchDevices.
        /// </summary>
        internal List<NewDevice> SearchDevices2(List<int> idList, bool getCompleteData, bool getAccountInfo)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(idList))
            {
                return new List<NewDevice>();
            }

            var searchparam = new DeviceSearchParams()
            {
                Paging = new PagingData<DeviceFilter, DeviceSortEnumeration>()
                {
                    Filter = new DeviceFilter()
                }
            };
            searchparam.Paging.FilterObject.DeviceIdList = idList;
            searchparam.GetCompleteData = getCompleteData;
            searchparam.GetAccountInfo = getAccountInfo;
            return FetchDevicesWithDetails(searchparam);
        }

        internal List<NewDevice> FetchDevicesWithDetails(DeviceSearchParams searchparam)
        {
            // A null searchparam skips all enrichment and returns the repository result for a null
            // paging argument.
            if (searchparam != null)
            {
                var model = _unitOfWork.DeviceRepository.GetModels(searchparam.Paging);

                // Enrichment runs only when the repository returned at least one device.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(model))
                {
                    var gate = new List<NewGate>();
                    var devicSellerAppName = new List<NewProduct>();

                    if (searchparam.GetCompleteData)
                    {
                        NewGateComponent gateComponent = new NewGateComponent(_unitOfWork, _dataAccessLayer, _currentUserAccount);
                        // Gates for every device's GateId are requested in a single call rather
                        // than one call per device.
                        gate.AddRange(gateComponent.QueryGatesByIds(model.Select(t => t.GateId).ToList()));
                    }

                    if (searchparam.GetAccountInfo)
                    {
                        NewProductComponent newProductComponent =
                            new NewProductComponent(_dataAccessLayer, _currentUserAccount);
                        // Products are loaded only when GetAccountInfo is set, using each device's
                        // ProductId.
                        devicSellerAppName.AddRange(newProductComponent
                            .SearchByIds(model.Select(t => t.ProductId).ToList()));
                    }

                    // Each device's Product and Gate are overwritten by a linear-scan match in the
                    // loaded lists. If a flag was off, its list is empty and FirstOrDefault yields
                    // the default value. For example, GetCompleteData false leaves gate empty, so
                    // every device's Gate is reset.
                    foreach (var nd in model)
                    {
                        nd.Product = devicSellerAppName.FirstOrDefault(dapn => dapn.Id == nd.ProductId);
                        nd.Gate = gate.FirstOrDefault(g => g.Id == nd.Gate.Id);
                    }
                }

                // Returns the repository's list, with devices changed in place.
                return model;
            }

            return _unitOfWork.DeviceRepository.GetModels(null);
        }

        internal List<NewDevice> SearchDevices(List<int> idList, bool getCompleteData, bool getAccountInfo)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(idList))
            {
                return new List<NewDevice>();
            }

            var searchparam = new DeviceSearchParams()
            {
                Paging = new PagingData<DeviceFilter, DeviceSortEnumeration>()
                {
                    Filter=new DeviceFilter()
                }
            };
            searchparam.Paging.FilterObject.DeviceIdList = idList;
            searchparam.GetCompleteData = getCompleteData;
            searchparam.GetAccountInfo = getAccountInfo;
            return FetchDevicesWithDetails(searchparam);
        }

        internal List<DeviceCache> QueryDeviceCaches(Expression<Func<DeviceCache, bool>> whereCondition)
        {
            // ToList runs the query before returning.
            return _dataAccessLayer.DeviceCachedData.GetData(whereCondition).ToList();
        }

        internal List<DeviceCache> QueryDeviceCachesByTenant(Expression<Func<DeviceCache, bool>> whereCondition)
        {
            // The account id is only checked for null here and is not otherwise used in this
            // method.
            var accountId = _currentUserAccount.GetUserAccountId();
            if (accountId == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UnAuthorizedAccessException);    
            }
                
            // Seeds the chain with the lambda q => true, so the combined predicate is true &&
            // whereCondition && InFixedCondition().
            var inFixedCondition = System.Linq.Expressions.Expression.Lambda<Func<DeviceCache, bool>>(
                System.Linq.Expressions.Expression.Constant(true),
                System.Linq.Expressions.Expression.Parameter(typeof (DeviceCache), "q"));
            var i = PredicateBuilder.And(PredicateBuilder.And(inFixedCondition, whereCondition),
                InFixedCondition());
            return QueryDeviceCaches(i);
        }

        internal List<NewDevice> LoadDevicesAndValidate(List<int> deviceIdList)
        {
            // Unlike SearchDevices, this has no empty-list check, so a null or empty list still
            // reaches the repository.
            DeviceSearchParams searchparam = new DeviceSearchParams()
            {
                Paging = new PagingData<DeviceFilter, DeviceSortEnumeration>()
                {
                    Filter = new DeviceFilter()
                }
            };
            searchparam.Paging.FilterObject.DeviceIdList = deviceIdList;
            // Gates are attached but products are not, so each device's Product ends up as the
            // default value.
            searchparam.GetCompleteData = true;
            searchparam.GetAccountInfo = false;
            var model = FetchDevicesWithDetails(searchparam);
            // Compares the requested ids with the ids actually returned, reporting EntityNonValid
            // as the status.
            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(deviceIdList, model.Select(t => t.Id),
                OperationResultStatus.EntityNonValid);
            return model;
        }
    }
}
