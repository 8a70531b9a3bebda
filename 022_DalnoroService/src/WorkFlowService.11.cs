using System;
using System.Collections.Generic;
using ServiceShared.WcfCustomization;
using ServiceShared.ServiceLayerShared;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.Data;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region Attachment
        #region Properties

        [ApplicationAndUserInformationRequired]
        public int GetAttachmentCountByRequestId(int requestId)
        {
            // Each call opens its own context and disposes it on return, so nothing is shared or
            // cached between service calls.
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                // The attachment component is not wrapped in a using block. Only the context is
                // disposed here.
                WorkflowAttachmentComponent component = new WorkflowAttachmentComponent(entities, CreateSharedParameters());
                return component.GetAttachmentCountByRequestId(requestId);
            }
        }

        #endregion

        #region Methods

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoResult InsertAttachment(ParamAttachment param)
        {
            // Every outcome of this method is reported through this result object. Exceptions are
            // caught below and never reach the caller as faults.
            DtoResult retVal = new DtoResult();
            try
            {
                DtoAttachment attachment = new DtoAttachment();
                attachment.IsTransferToHris = param.IsTransferToHris;
                attachment.RequestId = param.RequestId;
                attachment.SourceData = param.SourceData;

                // The name check runs before the size and extension are derived, so an empty or
                // whitespace-only name never reaches the database.
                if (string.IsNullOrWhiteSpace(param.FileNameWithExtension))
                {
                    throw new InputParameterValidationException(OperationResultStatus.IncorrectFileName);
                }

                attachment.FileName = param.FileNameWithExtension;
                // If SourceData is null this throws a NullReferenceException. The general catch
                // turns it into an ErrorMessage rather than a validation status.
                attachment.Size = attachment.SourceData.Length;

                // The size is compared in whole kilobytes, so the limit constant is read as
                // kilobytes. Integer division truncates: with a limit of 1024, 1,049,599 bytes
                // gives 1024 and passes, while 1,049,600 gives 1025 and is rejected.
                if (attachment.Size / 1024 > Definitions.MaximumAttachmentFileByteLength)
                {
                    throw new InputParameterValidationException(OperationResultStatus.InvalidAttachmentFileLengthEntered);
                }

                // LastIndexOf returns -1 when there is no dot, so the +1 makes the whole name the
                // extension. "report.tar.gz" gives "gz", and a trailing dot gives an empty
                // extension.
                attachment.Extension = param.FileNameWithExtension.Substring(param.FileNameWithExtension.LastIndexOf('.') + 1);
                using (DalnoroEntities entities = new DalnoroEntities())
                {
                    // This insert calls the stored procedure directly instead of going through
                    // WorkflowAttachmentComponent, so any rules held in that component do not
                    // apply here.
                    var addResult = entities.uspWorkflow_AttachmentInsert(attachment.RequestId, attachment.FileName,
                        attachment.Extension, attachment.Size, attachment.SourceData, attachment.IsTransferToHris);
                    // Only a return value of 0 from the stored procedure counts as success. Any
                    // other value leaves IsSuccess false with no ErrorMessage set.
                    retVal.IsSuccess = addResult == 0;
                }
            }
            catch (Exception ex)
            {
                var inputError = ex as InputParameterValidationException;
                if (inputError != null)
                {
                    // Only the first validation error becomes FailedOperationStatus. If the list
                    // is null or empty, the status keeps its default, but a message is still
                    // built.
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(inputError.Errors))
                    {
                        retVal.FailedOperationStatus = (int)inputError.Errors[0];
                    }
                    // The message is built from the whole error list, so it can describe more
                    // errors than the single status code does.
                    retVal.ErrorMessage = BuildInputValidationErrorMessage(inputError.Errors);
                }
                else
                {
                    // Any other failure, including database errors from the stored procedure, is
                    // reported only as text.
                    retVal.ErrorMessage = BuildErrorMessage(ex);
                }
            }
            return retVal;
        }

        [ApplicationAndUserInformationRequired]
        public int DeleteAttachment(int attachmentId)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                WorkflowAttachmentComponent component = new WorkflowAttachmentComponent(entities, CreateSharedParameters());
                return component.DeleteAttachment(attachmentId);
            }
        }

        [ApplicationAndUserInformationRequired]
        public int DeleteAttachmentByRequestId(int requestId)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                WorkflowAttachmentComponent component = new WorkflowAttachmentComponent(entities, CreateSharedParameters());
                return component.DeleteAttachmentByRequestId(requestId);
            }
        }

        #endregion
        #endregion

        #region Location
        #region Get
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoLocation> LocationGetList(LocationFilter filter, CurrentPageInfo pageInfo, List<SortInfo<LocationSortEnumeration>> sorts)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                // The component's using block is nested inside the context's, so the component is
                // disposed before the context it was given.
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    // Filter, sort list and page information are combined into one paging object.
                    // The component receives them together, not as separate arguments.
                    return component.GetList(CreatePagingData<LocationFilter, LocationSortEnumeration>(filter, sorts, pageInfo));
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int LocationGetCount(LocationFilter filter)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    // The count takes only the filter, with no paging or sorting, so it can be
                    // paired with LocationGetList to compute the page count.
                    return component.GetCount(filter);
                }
            }
        }

        #endregion

        #region CUD
        #region Insert
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoLocation LocationAdd(DtoLocation entity)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    // The returned DTO comes from the component, not the one passed in, so callers
                    // should use the returned instance after the add.
                    return component.Add(entity);
                }
            }
        }
        #endregion

        #region Edit and Delete
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool LocationEdit(DtoLocation entity)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    return component.Edit(entity);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        public bool LocationDelete(int id)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    return component.Delete(id);
                }
            }
        }
        #endregion
        #endregion
        #endregion

        #region EmpLoc (EmployeeLocation)

        #region CUD

        #region Insert
        /// <summary>
        /// Nothing is returned, so a failed insert reaches the client only as a service fault.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void InsertEmpLoc(List<DtoEmpLoc> employeeLocations)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    component.InsertEmpLoc(employeeLocations);
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// The ids are passed to the component unchanged. Any handling of an empty or duplicated
        /// list is left to it.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoEmpLoc> GetLocationAuthorizedEmployee(List<int> ids)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    return component.GetLocationAuthorizedEmployee(ids);
                }
            }
        }
        #endregion

        #region substitute

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSubstitute> SearchSubstitutes(SubstituteFilter filter, List<SortInfo<SubstituteSortEnumeration>> sorts, CurrentPageInfo pagingData)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowSubstituteComponent(entities, CreateSharedParameters()))
                {
                    // Search uses the same combined paging object as LocationGetList, but its
                    // parameter order is filter, sorts, page.
                    return component.Search(CreatePagingData<SubstituteFilter, SubstituteSortEnumeration>(filter, sorts, pagingData));
                }
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool UpdateSubstitute(DtoSubstitute substitute)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowSubstituteComponent(entities, CreateSharedParameters()))
                {
                    return component.Update(substitute);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoSubstitute InsertSubstitute(DtoSubstitute substitute)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowSubstituteComponent(entities, CreateSharedParameters()))
                {
                    return component.Insert(substitute);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        public bool DeleteSubstitute(int id)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowSubstituteComponent(entities, CreateSharedParameters()))
                {
                    return component.Delete(id);
                }
            }
        }
        #endregion

        #region ConferMent
        [ApplicationAndUserInformationRequired]
        public DtoMobileConferment GetConferment(double managerEmpNo, int actionId, int secNo)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowConfermentComponent(entities, CreateSharedParameters()))
                {
                    // The manager number is passed on as a double, exactly as received.
                    return component.Get(managerEmpNo,actionId,secNo);
                }
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoConferment> SearchConferment(ConfermentFilter filter)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowConfermentComponent(entities, CreateSharedParameters()))
                {
                    // SearchConferment takes only a filter and builds no paging object, unlike the
                    // substitute and location searches.
                    return component.Search(filter);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoConferment AddConferment(DtoConferment conferment)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowConfermentComponent(entities, CreateSharedParameters()))
                {
                    return component.Add(conferment);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        public bool DeleteConferment(int id)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowConfermentComponent(entities, CreateSharedParameters()))
                {
                    return component.Delete(id);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool UpdateConferment(DtoConferment conferment)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowConfermentComponent(entities, CreateSharedParameters()))
                {
                    return component.Update(conferment);
                }
            }
        }
        #endregion
    }

}
