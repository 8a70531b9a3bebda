/*
 * Validates, adds, updates, deletes and looks up NewSample records, each of which has a ShiftCount
 * and slot properties Sh1 to Sh31 that the code reaches by name through reflection. Add and update
 * both run CheckNewEntityRules first. It requires every slot up to ShiftCount to be filled and
 * checks each filled code against HolidayStatusCycleEnum or, through a NewShiftComponent search,
 * against the stored shift codes. Slots past ShiftCount are then set to null, and each write logs
 * to SysLogRepository and calls the repository inside one TransactionScope.
 */
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using ServiceShared;
using System;
using System.Collections.Generic;
using System.Transactions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Business.Shared.Components;
using StaticResources = Dalnoro.SharedConcepts.StaticResources;
using System.Linq;
using System.Reflection;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Common;
using Dalnoro.Data.CustomValidation;
using System.Text;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{

    public class NewSampleComponent : NewBaseComponent
    {
        /// <summary>
        /// Taken from the repository factory in the constructor; every save, delete, search and
        /// count in this class goes through it.
        /// </summary>
        private readonly ISampleRepository _sampleRepository;

        public NewSampleComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory,
            ISharedRepositoryFactory sharedRepositoryFactory,
            SharedParameters currentCallSharedParameter)
            : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
                this._sampleRepository = dalnoroRepositoryFactory.SampleRepository;
        }

        #region  اضافه کردن نمونه  

        /// <summary>
        /// اضافه کردن نمونه 
        /// </summary>
        public NewSample AddSample(NewSample entity)
        {
            // The rules check runs first because it rejects a null entity, and ValidateNewEntity
            // reads SampleCode without checking for null.
            this.CheckNewEntityRules(newEntity: entity);
            this.ValidateNewEntity(newEntity: entity);

            // Clears every slot past ShiftCount so nothing beyond it is stored; for example, with
            // ShiftCount 5, Sh6 through Sh31 become null while Sh1 to Sh5 stay as sent.
            for (int i = 1; i <= 31; i++)
            {
                PropertyInfo pi = StaticResources.GetPropertyInfo(typeof(NewSample), "Sh" + i);
                if (i > entity.ShiftCount)
                {
                    pi.SetValue(entity, null);
                }
            }

            // The log row and the save share one scope. If either call throws, Complete is not
            // reached and both are rolled back when the scope is disposed.
            using (TransactionScope ts = new TransactionScope())
            {
                this.CurrentRepositoryFactory.SysLogRepository.InsertNewLog(entity, ChangeTypesForLog.Insert, this.SharedParameter);
                _sampleRepository.Save(entity);
                ts.Complete();
            }

            return entity;
        }


        #region ________________  کنترل های مرحله اضافه کردن    ________________
        /// <summary>
        /// بررسی مشخصات موردنظر برای اضافه کردن نمونه
        /// </summary>
        private void CheckNewEntityRules(NewSample newEntity)
        {
            // A null entity is rejected before any property is read. SampleCode and SampleName
            // failures throw right away, so only the custom validators further down collect
            // several errors together.
            if (newEntity == null)
                throw new InputParameterValidationException(OperationResultStatus.NewEntityIsNull);

            StringBuilder errorMessage = new StringBuilder();
            List<OperationResultStatus> errors = new List<OperationResultStatus>();

            if (newEntity.SampleCode <= 0)
                throw new InputParameterValidationException(OperationResultStatus.NewEntityInvalidId);
            if (string.IsNullOrWhiteSpace(newEntity.SampleName))
                throw new InputParameterValidationException(OperationResultStatus.NewEntityInvalidName);

            #region _________ بررسی صحت آیتم های وفتری و آیتم های تکراری و حضور آیتم های خالی در کار _______
            // Reads Sh1 to Sh(ShiftCount) through reflection. Any null among them means a slot
            // inside the declared count is empty, and the entity is rejected.
            List<short?> nullValue = new List<short?>();
            for (int i = 1; i <= newEntity.ShiftCount; i++)
            {
                System.Reflection.PropertyInfo pi;
                pi = StaticResources.GetPropertyInfo(typeof(NewSample), "Sh" + i);
                nullValue.Add((short?)pi.GetValue(newEntity));
            }
            if (nullValue.Any(t => t == null))
                throw new InputParameterValidationException(OperationResultStatus.NewEntityHasNewArticle);
            #endregion

            var allowedCodes = new List<short>();
            // Unboxing each enum value to short only works when HolidayStatusCycleEnum's
            // underlying type is short.
            allowedCodes.AddRange(Enum.GetValues(typeof(HolidayStatusCycleEnum)).Cast<short>());
            // Drops the codes that are holiday-cycle values, so only real shift codes are left to
            // look up.
            nullValue.RemoveAll(z => z.HasValue && allowedCodes.Contains(z.Value));

            NewShiftComponent shiftComponent = new NewShiftComponent(this.CurrentRepositoryFactory, this.SharedRepoFactory, this.SharedParameter);
            var pagingData = new PagingData<ShiftFilter, ShiftSortEnumeration>();
            var filter = new ShiftFilter();
            // Example: with slots [5, a holiday value, 7], the filter asks for codes 5 and 7. If
            // the search returns only 5, the exception below carries "7".
            filter.ArticleCodes = (nullValue.Where(z => z != null).Select(z => (short)z)).ToList();
            pagingData.Filter = filter;
            List<short> lst = shiftComponent.SearchShiftCodes(pagingData);

            var filteredAddedArticles = new List<short>();
            foreach (var pii in nullValue)
            {
                // A code counts as invalid when none of the codes returned by the search matches
                // it. A code that repeats is reported once for each slot that holds it.
                if (lst.All(z => z != pii))
                {
                    filteredAddedArticles.Add((short)pii);
                }
            }
            if (filteredAddedArticles.Count > 0)
            {
                throw new InputParameterValidationException(OperationResultStatus.NewEntityHasIvalidShift, $"{string.Join(",", filteredAddedArticles)}");
            }

            // Each custom validator failure adds its status and appends its property name and
            // message to one shared text.
            foreach (var item in CustomValidatorChecker.CheckValidity(newEntity, null))
            {
                errors.Add(item.Status);
                errorMessage.Append(string.Format("Propert:{0} - ErrorMessage:{1}", item.PropertyName, item.ErrorMessage));
            }

            if (errors.Count > 0)
            {
                // The sample code is appended after all the messages, so the error text names the
                // record that failed.
                errorMessage.Append($"{newEntity.SampleCode}");
                throw new InputParameterValidationException(errors.ToArray(), errorMessage.ToString());
            }
        }

        void ValidateNewEntity(NewSample newEntity)
        {
            // Uniqueness is checked by loading the sample through its code, so this costs one
            // repository query.
            if (this.GetSampleByCode((newEntity as NewSample).SampleCode) != null)
            {
                throw new InputParameterValidationException(OperationResultStatus.SampleCodeExist, $"{newEntity.SampleCode}");
            }
        }

        #endregion ________________  کنترل های مرحله اضافه کردن    ________________

        #endregion  اضافه کردن نمونه 

        #region  ویرایش کردن نمونه  

        /// <summary>
        ///  ویرایش نمونه  موردنظر
        /// </summary> 
        public NewSample UpdateSample(NewSample entity)
        {
            // Uses the same rules as adding, then requires the sample to exist already. The object
            // that gets saved and returned is the loaded record, not the one passed in.
            this.CheckNewEntityRules(newEntity: entity);
            CheckUpdateEntityRules(entity: entity);
            NewSample originalEntity = this.GetSampleByCode((entity as NewSample).SampleCode);
            if (originalEntity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.SampleCodeNotExist, $"{(entity as NewSample).SampleCode}");
            }

            // Called with the incoming entity first and the stored record second, just before the
            // stored record is logged and saved.
            DalnoroReflectionHelper.OverWriteAllValues(entity, originalEntity);

            // Same trimming as in AddSample, applied to the stored record. A slot property that
            // the lookup does not find is skipped.
            for (int i = 1; i <= 31; i++)
            {
                PropertyInfo pi = StaticResources.GetPropertyInfo(typeof(NewSample), "Sh" + i);
                if (i > entity.ShiftCount)
                {
                    if (pi != null)
                    {
                        pi.SetValue(originalEntity, null);
                    }
                }
            }

            using (TransactionScope ts = new TransactionScope())
            {
                this.CurrentRepositoryFactory.SysLogRepository.InsertNewLog(originalEntity, ChangeTypesForLog.Update, this.SharedParameter);
                _sampleRepository.Save(originalEntity);
                ts.Complete();
            }
            return originalEntity;
        }


        #region ________________  کنترل های مرحله ویرایش کردن    ________________
        /// <summary>
        /// The body is empty, so an update is checked only by CheckNewEntityRules and the existence
        /// check.
        /// </summary>
        private static void CheckUpdateEntityRules(NewSample entity)
        {
        }
        #endregion ________________  کنترل های مرحله ویرایش کردن    ________________


        #endregion  ویرایش کردن نمونه 

        #region  پاک کردن نمونه  

        /// <summary>
        /// حذف نمونه 
        /// </summary>
        public void DeleteSample(int sampleCode)
        {
            NewSample entity = this.GetSampleByCode(sampleCode);
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EntityIdNotExist, $"{sampleCode}");
            }

            // Logs the loaded entity before deleting by code. Both calls commit together or roll
            // back together.
            using (TransactionScope ts = new TransactionScope())
            {
                this.CurrentRepositoryFactory.SysLogRepository.InsertNewLog(entity, ChangeTypesForLog.Delete, this.SharedParameter);
                _sampleRepository.Delete(sampleCode);
                ts.Complete();
            }   
        }

        #endregion  پاک کردن نمونه 

        #region  عملیات جستجو و بازیافت نمونه 

        #region  بازیافت فهرست   نمونه  ها

        private List<NewSample> FindSamples(PagingData<SampleFilter, SampleSortEnumeration> cPagingData)
        {
            return _sampleRepository.GetSample(cPagingData);
        }

        /// <summary>
        /// جستجو تعداد نمونهها
        /// </summary>
        /// <param name="searchInfo">
        /// ملاک های صفحهبندی و جستجو
        /// </param>
        public int SearchSampleCount(PagingData<SampleFilter, SampleSortEnumeration> searchInfo)
        {
            return _sampleRepository.SearchSampleCount(searchInfo);
        }

        #endregion  بازیافت فهرست   نمونه ها  

        #region  بازیافت مشخصات   نمونه 

        /// <summary>
        /// بازیافت نمونه 
        /// </summary>
        internal List<NewSample> FindSamples(List<int> sampleCodes)
        {
            // A null or empty code list returns an empty list and sends no query.
            if (CollectionHelper.IsCollectionNullOrEmpty(sampleCodes)) return new List<NewSample>();

            var pagingData = new PagingData<SampleFilter, SampleSortEnumeration>();

            var filter = new SampleFilter();
            filter.SampleCodes = sampleCodes;
            pagingData.Filter = filter;

            return this.FindSamples(pagingData);
        }

        /// <summary>
        /// بازیافت نمونه 
        /// </summary>
        internal NewSample GetSampleByCode(int sampleCode)
        {
            var sampleCodes = new List<int>();

            sampleCodes.Add(sampleCode);

            // Returns null when no sample has this code. ValidateNewEntity, UpdateSample and
            // DeleteSample each rely on that null result.
            return this.FindSamples(sampleCodes).FirstOrDefault();
        }

        #endregion  بازیافت مشخصات   نمونه 

        #endregion  عملیات جستجو و بازیافت نمونه 
    }

}
