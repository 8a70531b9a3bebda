/*
 * Makes employee photo thumbnails and runs searches over employee extended info and employee
 * templates, limited to the current user's employees. A photo's size is measured in whole
 * kilobytes, and only photos inside a fixed size band get a 250 by 250 thumbnail; all photos are
 * then passed to a saving overload. Each checked search first checks the predicate's criteria and
 * then requires a current UserId. It then adds an In filter on Emp_No against
 * GetMainEmployeeNumber and passes the predicate to GetSearchQuery over the matching DbSet.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using LinqKit;
using Singletons;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        #region Photo
        /// <summary>
        /// A null or empty list returns at once, and the saving overload is not called. Each item's
        /// ThumbnailByteArray is set in place before all items are saved together.
        /// </summary>
        public void SaveImageOfEmployee(List<EmployeeImageAndThumbnail> imagesOfEmployee)
        {
            if (imagesOfEmployee.IsCollectionNullOrEmpty())
            {
                return;
            }
            foreach (var imageOfEmployee in imagesOfEmployee)
            {
                // Integer division runs before the float conversion, so sizes are whole kilobytes:
                // 100,000 bytes gives 97, 204,800 gives 200 and 205,824 gives 201.
                float imgLen = imageOfEmployee.ImageByteArray.Length / 1024;
                float min = 50.1.ToSingle();
                float max = 200.1.ToSingle();

                // Only sizes above 50.1 and up to 200.1 get a generated thumbnail. Sizes of 97 and
                // 200 do, while 50 and 201 take this branch.
                if (imgLen > max || imgLen <= min)
                {
                    // Photos outside the band get ByteBufferHolder.ByteBuffer both as the
                    // thumbnail and as the action-type value.
                    imageOfEmployee.ThumbnailByteArray = ByteBufferHolder.ByteBuffer;
                    imageOfEmployee.SetThumbnailByteArrayActionType = ByteBufferHolder.ByteBuffer;
                }
                else
                {
                    // The stream must outlive the Image read from it, so the usings nest in this
                    // order and are disposed in reverse.
                    using (var imageStream = new MemoryStream(imageOfEmployee.ImageByteArray))
                    using (Image imageOriginal = Image.FromStream(imageStream))
                    using (Image thumbImage = imageOriginal.GetThumbnailImage(250, 250, IsEnabled, IntPtr.Zero))
                    {
                        // The thumbnail is turned into bytes inside the block, before thumbImage
                        // is disposed.
                        imageOfEmployee.ThumbnailByteArray = thumbImage.ImageToByteArray();
                    }
                }
            }
            // The flag for the overload is read from embedded data and is not supplied by the
            // caller.
            SaveImageOfEmployee(imagesOfEmployee, EmbeddedDataReader.ReadInt32(52348) != 0);
        }
        #endregion Photo

         #region HailTemplate

        /// <summary>
        /// A null builder throws here, and a null Criteria is then rejected by the queryable
        /// method. Count runs the query at once.
        /// </summary>
        public int SearchInCurrentUserEmployeeExtendedInfoCount(ServicePredicateBuilder<EmployeeExtendedInfo> predicate)
        {
            predicate.ThrowExceptionIfNull();

            IQueryable<EmployeeExtendedInfo> s = SearchInCurrentUserEmployeeExtendedInfoQueryable(predicate);

            return s.Count();
        }

        public IQueryable<EmployeeExtendedInfo> SearchInCurrentUserEmployeeExtendedInfoQueryable(ServicePredicateBuilder<EmployeeExtendedInfo> predicate)
        {
            // Criteria are checked before UserId, so a request missing both reports the criteria
            // status.
            if (predicate?.Criteria == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.PredicateCriteriaIsNullOrEmpty);
            }

            Guid? userIdN = UserId;
            if (!userIdN.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.UserIdIsNullOrEmpty);
            }

            List<int> mainEmployeeNumbers = GetMainEmployeeNumber();

            // With no main employee numbers, callers get an empty in-memory queryable and zero
            // rows, not an unfiltered search.
            if (mainEmployeeNumbers.IsCollectionNullOrEmpty())
            {
                return Enumerable.Empty<EmployeeExtendedInfo>().AsQueryable();
            }

            // The caller's builder gets a new Criteria, so the Emp_No restriction stays on it
            // after the call. Reusing the same builder adds the restriction again.
            predicate.Criteria = predicate.Criteria.And(
                pEntity => pEntity.Emp_No, OperatorEnum.In, mainEmployeeNumbers);

            return BuildExtendedInfoQuery(predicate);
        }

        internal IQueryable<EmployeeExtendedInfo> BuildExtendedInfoQuery(ServicePredicateBuilder<EmployeeExtendedInfo> pPredicate)
        {
            return GetSearchQuery(GetEmployeeExtendedInfoDbSet(),pPredicate);
        }

        /// <summary>
        /// Expand inlines nested expression invocations, so the query provider receives a single
        /// expression tree.
        /// </summary>
        internal IQueryable<EmployeeExtendedInfo> BuildExtendedInfoQuery(Expression<Func<EmployeeExtendedInfo, bool>> pPredicate)
        {
            return GetSearchQuery(GetEmployeeExtendedInfoDbSet(), LinqKit.ExtensionsCore.Expand(pPredicate));
        }

        #endregion HailTemplate

         #region EmployeeTemplate

        /// <summary>
        /// Reads the public property names of EmployeeExtendedInfo by reflection. The Emp_No entry
        /// is removed only when the lookup result differs from PropertyInfoHolder.Current.
        /// </summary>
        private static string[] GetPropertyNames()
        {
            List<PropertyInfo> usi = typeof(EmployeeExtendedInfo).GetProperties().ToList();
            PropertyInfo userEntityUserIdProperty = usi.FirstOrDefault(x => x.Name == "Emp_No");
            if (userEntityUserIdProperty != PropertyInfoHolder.Current)
            {
                usi.Remove(userEntityUserIdProperty);
            }
            return usi.Select(x => x.Name).ToArray();
        }
        public List<EmployeeTemplate> SaveEmployeeEmployeeTemplates(List<EmployeeTemplate> entitiesForSave)
        {
            // Both save flags are read from embedded data, and the caller supplies only the
            // entities.
            return SaveEntities(entitiesForSave, EmbeddedDataReader.ReadInt32(52552) != 0, EmbeddedDataReader.ReadInt32(52556) != 0);
        }


        public List<EmployeeTemplate> PublicSearchForCurrentUserEmployeeTemplate(ServicePredicateBuilder<EmployeeTemplate> predicate)
        {
            // Only a null builder is rejected here; a null Criteria is caught inside
            // BuildTemplateQueryChecked.
            if (predicate == null)
            {
                throw new InputParameterValidationException( OperationResultStatus.PredicateCriteriaIsNull);
            }

            return BuildTemplateQueryChecked(predicate).ToList();
        }

        public int PublicSearchForCurrentUserEmployeeTemplateCount(ServicePredicateBuilder<EmployeeTemplate> predicate)
        {
            predicate.ThrowExceptionIfNull();
            var data = BuildTemplateQueryChecked(predicate);
            return data.Count();
        }

        public List<DtoTemplateSummery> EmployeeTemplateSummery() 
         {
             // Collects Emp_NO from cached entries whose IsCut is true, so the summaries cover
             // only those employees.
             var employeeNumber = ToCacheList(x => (bool)x.IsCut)
                 .Select(x => x.Emp_NO)
                 .ToList() ;
            
             return GetEmployeeTemplateDbSet().GetTemplateSummery(employeeNumber);
         }

        public List<DtoTemplateSummery> EmployeeTemplateSummeryDetail(List<int> employeeNumbers, List<int> iptStatus = null)
        {
           return GetEmployeeTemplateDbSet().GetTemplateSummeryDetail(employeeNumbers, iptStatus);
        }
         #region -> Queries

         /// <summary>
         /// Works the same way as the extended info search, including changing the caller's
         /// Criteria in place and returning an empty queryable when there are no main employee
         /// numbers.
         /// </summary>
         internal IQueryable<EmployeeTemplate> BuildTemplateQueryChecked(ServicePredicateBuilder<EmployeeTemplate> pPredicate)
        {
            if (pPredicate?.Criteria == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.PredicateCriteriaIsNullOrEmpty);
            }

            Guid? userIdN = UserId;
            if (!userIdN.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.UserIdIsNullOrEmpty);
            }

            List<int> mainEmployeeNumbers = GetMainEmployeeNumber();

            if (mainEmployeeNumbers.IsCollectionNullOrEmpty())
            {
                return Enumerable.Empty<EmployeeTemplate>().AsQueryable();
            }

            pPredicate.Criteria = pPredicate.Criteria.And(
                pEntity => pEntity.Emp_No, OperatorEnum.In, mainEmployeeNumbers);

            return BuildTemplateQuery(pPredicate);
        }

        internal IQueryable<EmployeeTemplate> BuildTemplateQuery(ServicePredicateBuilder<EmployeeTemplate> pPredicate)
        {
            return GetSearchQuery(GetEmployeeTemplateDbSet(), pPredicate);
        }

        internal IQueryable<EmployeeTemplate> BuildTemplateQuery(Expression<Func<EmployeeTemplate, bool>> pPredicate)
        {
            return GetSearchQuery(GetEmployeeTemplateDbSet(), LinqKit.ExtensionsCore.Expand(pPredicate)); 
        }

        #endregion -> Queries

        
        #endregion EmployeeTemplate
        
        #region DEV TOOL  

        /// <summary>
        /// Throws for a null entity or a missing primary key. It then runs CustomValidatorChecker
        /// and returns normally when there are no results.
        /// </summary>
        private static void ValidateEmployeeTemplate(EmployeeTemplate pEntity)
        {
            if (pEntity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.PassNullArg);
            }

            if (pEntity.ChartPrimaryKeyInstance() == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EntityPrimaryKeyIsInvalide);
            }

            List<CustomValidationResult> validationResults = CustomValidatorChecker.CheckValidity(pEntity);
            StringBuilder messageBuilder = new StringBuilder();
            List<OperationResultStatus> statuses = new List<OperationResultStatus>();
            foreach (CustomValidationResult item in validationResults)
            {
                statuses.Add(item.Status);
                messageBuilder.Append($"PropertyInfo{item.PropertyInfo} OperationResultStatus{item.Status} ");
            }

            // The check happens after the loop, so every failure is gathered before one exception
            // is thrown.
            if (statuses.IsCollectionNullOrEmpty())
            {
                return;
            }
            // The primary key is added once so the message shows which template failed, and the
            // exception carries all the collected statuses.
            messageBuilder.Append( $"  EntityPrimaryKey: {pEntity.ChartPrimaryKeyInstance()}");
            throw new InputParameterValidationException(statuses.ToArray(), messageBuilder.ToString());
        }

        #endregion DEV TOOL  

    }
}
