using System.Data.Entity;
using System.Transactions;
using Dalnoro.Data;
using ServiceShared;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using LinqKit;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// این کامپوننت مسئول ارائه خدمات مربوط به  سمت ها  می باشد.
    /// </summary>
    public class PositionComponent : BaseComponent
    {

        public PositionComponent(DalnoroEntities database, SharedParameters sharedParameter) : base(database, sharedParameter) { }




        /// <summary>
        /// این متد جهت اضافه کردن یک  سمت جدید به سیستم به کار گرفته می شود       
        /// </summary>
        /// <param name="entity">موجودیت مورد نظر برای درج</param>
        /// <returns>موجودیت واقعی که در سیستم به ذخیره یافته است</returns>  
        public Position AddPosition(Position entity)
        {
            #region Validations

            CheckPositionValidation(entity);
            CheckForDuplicateValue(entity);

            #endregion Validations

            // یافتن بیزینس آبجکت مرتبط

            using (var transactionScope = new TransactionScope(TransactionScopeAsyncFlowOption.Enabled))
            {
                var businessObject = new PositionBusinessObject(Database);
                var logChangeDataBusinessObject = new LogChangeDataBusinessObject(Database, SharedParameter);

                var createdObj = businessObject.Insert(entity);

                //Log
                logChangeDataBusinessObject.InsertNewLog(createdObj, ChangeTypesForLog.ChangeState);

                transactionScope.Complete();

                return createdObj;
            } 

        }


        /// <summary>
        /// این متد جهت به روز رسانی اطلاعات یک  سمت در سیستم  به کار گرفته می شود
        /// </summary>
        /// <param name="entity">موجودیت مورد نظر برای به روز رسانی</param>
        /// <returns>موجودیت واقعی که در سیستم به نوسازی یافته شده</returns>   
        public Position UpdatePosition(Position entity)
        {
            CheckPositionValidation(entity);
            CheckForUpdating(entity);

            var businessObject = new PositionBusinessObject(Database);
            var logChangeDataBusinessObject = new LogChangeDataBusinessObject(Database, SharedParameter);
            var storedPosition = FindPosition(entity.Pos_No);
            if (storedPosition == null)
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound, DalnoroResources.EntityNotFound + entity.Pos_No);
            DalnoroReflectionHelper.OverWriteAllValues(entity, storedPosition);
            using (var transactionScope = new TransactionScope(TransactionScopeAsyncFlowOption.Enabled))
            {
                var updatedItem = businessObject.Update(storedPosition);

                logChangeDataBusinessObject.InsertNewLog(updatedItem, ChangeTypesForLog.Update);

                transactionScope.Complete();

                return updatedItem;
            }
        }

        /// <summary>
        /// این متد جهت حذف یک سمت خاص از سیستمُ استفاده می شود
        /// </summary>
        /// <param name="positionNumber">شماره سمت</param>
        public void DeletePosition(int positionNumber)
        {

            var businessObject = new PositionBusinessObject(Database);
            var logChangeDataBusinessObject = new LogChangeDataBusinessObject(Database, SharedParameter);
            var storedPosition = FindPosition(positionNumber);
            if (storedPosition == null)
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound, DalnoroResources.EntityNotFound + positionNumber);

            using (var transactionScope = new TransactionScope(TransactionScopeAsyncFlowOption.Enabled))
            {

                //Update In Database
                logChangeDataBusinessObject.InsertNewLog(storedPosition, ChangeTypesForLog.Delete);
                businessObject.Delete(storedPosition);
                transactionScope.Complete();
            }

         
        }

      
        #region Searh Methods

        /// <summary>
        /// این متد جهت پیدا کردن مجموعه ای از  سمت ها  با مشخص کردن شرایط از سیستم استفاده می شود
        /// </summary>
        /// <param name="predicate">شرایط انتخاب</param>
        /// <returns>مجموعه اموجودیت هتی که با شرایط مورد نظر برنامه نویس یافت شده اند</returns>
        public List<Position> SearchPosition(ServicePredicateBuilder<Position> predicate)
        {
            return new PositionBusinessObject(Database).GetPositionsBySpecification(predicate).ToList(); 
        }

        /// <summary>
        ///این متد مشابه متد سرچ استاندارد می باشد با این تفاوت که هیچ قید امنیتی به آن افزوده نمی شود.
        /// لازم است در منطق برنامه همزمان یک نتیجه جستجوی عادی نیز به روش دیگر بدست آوریم و نتیجه را با هم ادغام نماییم.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public List<Position> SearchPositionWithNoSecurity(ServicePredicateBuilder<Position> predicate)
        {
            return new PositionBusinessObject(Database).GetPositionsBySpecification(predicate).ToList(); 
        }

        public int SearchPositionCount(ServicePredicateBuilder<Position> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            return new PositionBusinessObject(Database).GetPositionsBySpecification(predicate).Count();
        }

        #endregion



        /// <summary>
        /// این متد جهت اجرای کل بررسی ها و اعتبار سنجی مربوط به مدل  سمت می باشد.
        ///  در این متد جهت اضافه کردن عملیات جدید برای اعتبار سنجی کافی است کار مورد نظر را به عنوان متد جداگانه ای نوشته و عملیات مورد نظرین در بدنه متد جدید اضافه شده به عنوان خط فراخوانی، این متد اضافه و مقدار دهی شود
        /// </summary>
        /// <param name="entity">موجودیت مورد نظر برای اعتبار سنجی</param>
        static private void CheckPositionValidation(Position entity)
        {

            var validationMessage = new StringBuilder();
            var statuses = new List<OperationResultStatus>();

            if (Equals(entity, null))
            {
                throw new InputParameterValidationException(OperationResultStatus.ArgumentNullError);
            }
            if (string.IsNullOrWhiteSpace(entity.Title))
            {
                statuses.Add(OperationResultStatus.EntityTitleIsNullError);
            }
            if (entity.Pos_No < 200)
            {
                statuses.Add(OperationResultStatus.PositionNumberInvalidError);
            }

            foreach (CustomValidationResult result in CustomValidatorChecker.CheckValidity(entity))
            {
                statuses.Add(result.Status);
                validationMessage.AppendFormat("\r\n {0}   :  کد عدم اعتباربودن را تبیین می کند {1} پیغام:  {2} ", "CustomValidate", result.Status,
                    result.Status);
            }

            if (statuses.Count() > 0)
            {
                validationMessage.AppendFormat("\r\n وضعیت غیر قابل قبول  شماره  :{0}", entity.Pos_No);
                throw new InputParameterValidationException(statuses.ToArray(), validationMessage.ToString());
            }
        }

        /// <summary>
        /// این متد جهت اجرای بررسی ها و اعتبار سنجی های خاص در هنگام ذخیره مطابق با نوع انجام عملیات ثبت می باشد.
        /// در این متد جهت اضافه کردن عملیات جدید برای اعتبار سنجی کافی است کار مورد نظر را به عنوان متد جداگانه ای نوشته و عملیات مورد نظرین در بدنه متد جدید اضافه شده به عنوان خط فراخوانی، این متد اضافه و مقدار دهی شود
        /// </summary>
        /// <param name="entity">موجودیت مورد نظر برای اعتبار سنجی</param>
        void CheckForDuplicateValue(Position entity)
        {
           if( FindPosition(entity.Pos_No )!= null)
           {
               throw new InputParameterValidationException(OperationResultStatus.Error009, DalnoroResources.RecordIsDulicate + entity.Pos_No);
           }

        }

        /// <summary>
        /// این متد جهت اجرای بررسی ها و اعتبار سنجی های خاص در هنگام ذخیره مطابق با نوع انجام عملیات به روز رسانی می باشد.
        /// در این متد جهت اضافه کردن عملیات جدید برای اعتبار سنجی کافی است کار مورد نظر را به عنوان متد جداگانه ای نوشته و عملیات مورد نظرین در بدنه متد جدید اضافه شده به عنوان خط فراخوانی، این متد اضافه و مقدار دهی شود
        /// </summary>
        /// <param name="entity">موجودیت مورد نظر برای اعتبار سنجی</param>
        static private void CheckForUpdating(Position entity)
        {
           
        }


        #region  Find Methods

        /// <summary>
        /// این متد جهت پیدا کردن موجودیت اصلی بر مبنای شماره موجودیت مورد نظر از داده ها استفاده می شود
        /// </summary>
        /// <param name="positionNumber"></param>
        /// <param name="includingProperties"></param>
        /// <returns>موجودیت یافت شده و در صورت عدم دسترسی به موجودیت نال</returns>
        internal Position FindPosition(int positionNumber, List<string> includingProperties = null)
        {
            var q = PredicateBuilder.True<Position>();
            q = q.And(row => row.Pos_No == positionNumber);
            return QueryPositions(q, includingProperties).FirstOrDefault();
        }

        internal List<Position> QueryPositions(Expression<Func<Position, bool>> predicate, List<string> includingProperties = null)
        {
           return new PositionBusinessObject(Database).GetPositionsBySpecification(predicate.Expand(), includingProperties).ToList();
        }

        #endregion


        #region IDisposable Support

        private bool disposedValue = false; // To detect redundant calls

        protected override void Dispose(bool disposing)
        {
            if (disposedValue)
            {
                return;
            }
            disposedValue = true;
            base.Dispose(disposing);
        }
        #endregion IDisposable Support


    }
}
