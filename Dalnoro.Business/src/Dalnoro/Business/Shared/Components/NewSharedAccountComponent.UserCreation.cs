/*
 * Creates batches of NewUser records in two ways. One applies a single set of property values to
 * default users generated from a paging request. The other copies same-named properties from
 * arbitrary source objects, matched by their UserId. Both paths run in the same order: reset
 * object state, build and validate the users, then add and log them inside one transaction scope,
 * with the mobile user limit checked before completion. Afterwards the new ids are pushed onto the
 * user cache provider's id queue. Two small helpers read from and queue into that same user cache.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Logic;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Drawing.Imaging;
using System.Reflection;
using System.Transactions;


namespace Dalnoro.Business.Shared.Components
{
    public partial class NewSharedAccountComponent:NewSharedBaseComponent
    {
        /// <summary>
        /// Returns false without touching state when no values are given; otherwise every key/value
        /// pair is written identically into every user generated from the paging data.
        /// </summary>
        internal bool CreateUsersFromPage(PagingData<NewUserFilter, NewUserSortEnumeration> paging, List<KeyValuePair<string, object>> propValueDictionary)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(propValueDictionary))
                return false;
            /*** Set up New Entity ***/
            SharedBusinessMethod.ResetObjectState(this.GetBusinessName(), true, true);
            // Duplicate keys are kept, so a key listed twice is applied twice and the later value
            // wins.
            List<string> currentProperties = propValueDictionary.Select(p => p.Key).ToList();
            /*** Compare Two List ***/
            List<string> validProperties = GetUserPropertyNames().Where(p => currentProperties.Contains(p)).ToList();
            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(currentProperties, validProperties,
                OperationResultStatus.SharedBusinessMethod_AddNewEntity_DalnoroUserPropertyName_InValidMessage);
            /*** Get List of Property ***/
            List<PropertyInfo> allValidProps = typeof(NewUser).GetProperties().Where(pp => currentProperties.Contains(pp.Name)).ToList();
            List<NewUser> accounts = GenerateNewDefaultObject(paging).ToList();
            foreach (var newNamedUser in propValueDictionary)
            {
                var prop = allValidProps.FirstOrDefault(newPropObj => newPropObj.Name == newNamedUser.Key);
                if (prop == null)
                {
                    throw BusinessManager.CreateOperationException(OperationResultStatus.SharedBusinessMethod_AddNewEntity_EntityNameNotFound,
                        string.Concat(GetBusinessName(), newNamedUser.Key));
                }
                foreach (var item in accounts)
                {
                    /*** Set User Object Properties Here ***/
                    prop.SetValue(item, Convert.ChangeType(newNamedUser.Value, prop.PropertyType));
                }
            }

            // Validation runs on the fully populated list before any data-layer call, so invalid
            // users never reach the transaction.
            ValidateUsers(accounts);

            // The add, the log entry and the limit check share one scope; if
            // ValidateMobileUserLimit throws, Complete is never reached and the add and log are
            // rolled back with it.
            using (TransactionScope ts = DataWorkScope.CreateSharedDtoTransactionScope())
            {
                int id = Container.NewSharedUserDataLayerType(this).Add(accounts);
                Container.NewSharedContextDataLayerType(this).InsertNewLog(accounts, ChangeTypesForLog.AddingNewthUser, this.GetBusinessName());
                ValidateMobileUserLimit();

                ts.Complete();
            }

            // Runs only after the scope has completed, so a cache failure here does not undo the
            // stored users; it calls RemoveAddedNewUserId and rethrows as an operation exception.
            try
            {
                AllCacheProvider.GetEntityUserCacheProvider().AddNewUserIdToIdQueue(accounts.Select(p => p.Id).ToList());
            }
            catch (Exception Ex)
            {
                AllCacheProvider.GetEntityUserCacheProvider().RemoveAddedNewUserId();
                throw BusinessManager.CreateOperationException(OperationResultStatus.SharedBusinessMethod_NewEntity_Failed_To_Get_New_Object_ID,
                             string.Concat(GetBusinessName(), "NewDalnoroUser", Ex.Message, "NewDalnoroUser id can not detemined"));
            }

            return true;
        }

        /// <summary>
        /// Each source item must expose a Guid UserId; items sharing a UserId collapse into one
        /// NewUser, and for each copied property the last such item wins.
        /// </summary>
        internal bool CreateUsersFromList<TSource>(List<TSource> sourceEntity) where TSource : class
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(sourceEntity))
                return false;
            /*** Preparing ***/
            SharedBusinessMethod.ResetObjectState(this.GetBusinessName(), true, true);
            List<Guid> dalnoroUserIds=new List<Guid>();
            foreach (var item in sourceEntity)
            {
                // Read through dynamic binding, so a source type without a UserId member fails at
                // run time rather than at compile time.
                dalnoroUserIds.Add(((dynamic)item).UserId);
            }
            /*** Prepare and Complete Prop List***/
            dalnoroUserIds = dalnoroUserIds.Distinct().ToList();
            List<NewUser> destinationDalnoroUser = AddDalnoroUserDefaultValue(dalnoroUserIds);
            /*** Comer Distinct List of Property Name and Destination DalnoroUsers Results ***/
            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(dalnoroUserIds,
                destinationDalnoroUser.Select(p => p.Id).ToList(),
                OperationResultStatus.SharedBusinessMethod_AddNewEntity_DalnoroUserPropertyName_InValidMessage);
            /*** Checking Validation of Source List and Type and Generic Properties ***/
            List<PropertyInfo> sourceProps = typeof(TSource).GetProperties().Where(pp => pp.CanWrite == true).ToList();
            List<string> sourcePropNames = sourceProps.Select(pp => pp.Name).ToList();
            List<PropertyInfo> destinationProps = typeof(NewUser).GetProperties().Where(pp => sourcePropNames.Contains(pp.Name)).ToList();
            foreach (var sourceProp in sourceProps)
            {
                var destinationProp = destinationProps.FirstOrDefault(pp => pp.Name == sourceProp.Name);
                if (destinationProp == null)
                    continue;
                foreach (var item in sourceEntity)
                {
                    // Source items whose UserId has no matching default user are skipped silently
                    // for this property.
                    var dalnoroUser = destinationDalnoroUser.FirstOrDefault(p => p.Id == item.GetPropertyValue<Guid>("UserId"));
                    if (dalnoroUser != null)
                        destinationProp.SetValue(dalnoroUser, sourceProp.GetValue(item));
                }
            }

            ValidateUsers(destinationDalnoroUser);

            using (TransactionScope ts = DataWorkScope.CreateSharedDtoTransactionScope())
            {
                int id = Container.NewSharedUserDataLayerType(this).Add(destinationDalnoroUser);
                Container.NewSharedContextDataLayerType(this).InsertNewLog(destinationDalnoroUser,
                        ChangeTypesForLog.AddingNewthUser, this.GetBusinessName());

                ValidateMobileUserLimit();

                ts.Complete();
            }

            try
            {
                // Queues the deduplicated id list built at the start, not ids read back from the
                // saved users.
                AllCacheProvider.GetEntityUserCacheProvider().AddNewUserIdToIdQueue(dalnoroUserIds);
            }
            catch (Exception Ex)
            {
                AllCacheProvider.GetEntityUserCacheProvider().RemoveAddedNewUserId();
                throw BusinessManager.CreateOperationException(OperationResultStatus.SharedBusinessMethod_NewEntity_Failed_To_Get_New_Object_ID,
                             string.Concat(GetBusinessName(), "NewDalnoroUser", Ex.Message, "NewDalnoroUser id can not detemined"));
            }

            return true;
        }

        /// <summary>
        /// The expression is compiled on every call and evaluated in memory over everything GetData
        /// returns.
        /// </summary>
        internal List<UserCache> FindUserCaches(System.Linq.Expressions.Expression<Func<UserCache, bool>> predicate)
        {
            return AllCacheProvider.GetEntityUserCacheProvider().GetData().Where(predicate.Compile()).ToList();
        }

        internal void RemoveCachedUser(Guid userId)
        {
            // Uses the single-Guid overload of the same queueing call that runs after user
            // creation.
            AllCacheProvider.GetEntityUserCacheProvider().AddNewUserIdToIdQueue(userId);
        }


    }
}
