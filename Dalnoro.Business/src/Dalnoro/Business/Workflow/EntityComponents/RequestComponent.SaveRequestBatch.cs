/*
 * Applies a batch of approve, accept or reject decisions sent from mobile clients to stored
 * workflow requests and returns the processed requests with their outcome fields set. For each
 * request, the stored record is loaded by ID and compared with the current user taken from the
 * user cache. The user's relation to the record (creator, sender, receiver or another listed user)
 * decides which segmentation and accept/reject helpers of this partial class run. Each request is
 * handled in its own try block, so one failure is logged and the rest of the batch still runs. The
 * account component is shared by every iteration and disposed once the whole batch finishes.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        /// <summary>
        /// Returns only the requests that reached the end of their switch. Requests that threw, and
        /// rejections skipped for code A4, are left out of the list, so callers cannot assume the
        /// output matches the input one-to-one.
        /// </summary>
        public List<DtoMobileRequestForSaveToDalnoro> SaveToDalnoro(List<DtoMobileRequestForSaveToDalnoro> requests)
        {
            // Built with this component and the same context so that user lookups share the
            // batch's database context; the finally block below disposes it.
            AccountComponent accountComponent = new AccountComponent(this, _dbContext);
            try
            {
                var userInfo = accountComponent.GetUserCache();
                List<DtoMobileRequestForSaveToDalnoro> savedRequests = new List<DtoMobileRequestForSaveToDalnoro>();
                foreach (var request in requests)
                {
                    try
                    {
                        // Each request starts as a failure, so a state with no matching case, or a
                        // user who matches none of the role checks, is returned with Failure.
                        request.OperationResult = false;
                        request.OperationResultStatus = OperationResultStatus.Failure;
                        DtoRequestInfo selectedRequest = GetRequestFromDb(request.ID);
                        var requestAcceptCode = selectedRequest.AcceptCodeID;
                        switch (request.ApproveStateEnum)
                        {
                            case ApproveStateEnum.Accept:

                                // The creator check and the sender check are independent, so a
                                // user who is both runs AcceptAndSegmentation twice, once with the
                                // last flag true and once with it false.
                                if (selectedRequest.CreatorWFUserID == userInfo.UserId)
                                {
                                    AcceptAndSegmentation(selectedRequest.ID, userInfo.UserId.GetValueOrDefault(), true, selectedRequest.IsSahmieh, requestAcceptCode, true);
                                }
                                if (selectedRequest.SenderWFUserID == userInfo.UserId)
                                {
                                    AcceptAndSegmentation(selectedRequest.ID, userInfo.UserId.GetValueOrDefault(), true, selectedRequest.IsSahmieh, requestAcceptCode, false);
                                }

                                // Only these users, or a record with HasRole set, take the outcome
                                // from AcceptRequest. A match limited to creator or sender leaves
                                // the result at Failure even after segmentation ran.
                                if (selectedRequest.ReceiverWFUserID == userInfo.UserId || selectedRequest.FactoreMojodiUserID == userInfo.UserId || selectedRequest.ApprovementUser == userInfo.UserId || selectedRequest.HasRole == true)
                                {
                                    var acceptResult = AcceptRequest(selectedRequest);
                                    request.OperationResult = acceptResult.OperationResult;
                                    request.OperationResultStatus = acceptResult.OperationResultStatus;
                                    if (!string.IsNullOrWhiteSpace(acceptResult.OperationResultDescription))
                                    {
                                        // Any non-blank description is rebuilt as a fixed prefix
                                        // plus the request ID, followed by the helper's text cut
                                        // at the first '#'. For example, "done#details" keeps
                                        // "done"; text without '#' is appended whole.
                                        request.OperationResultDescription = "درخواست " + request.ID + " -- ";
                                        if (acceptResult.OperationResultDescription.Contains("#"))
                                        {
                                            request.OperationResultDescription = request.OperationResultDescription + acceptResult.OperationResultDescription.Split('#')[0];
                                        }
                                        else
                                            request.OperationResultDescription = request.OperationResultDescription + acceptResult.OperationResultDescription;
                                    }
                                }
                                break;
                            case ApproveStateEnum.Accepted:
                                // Records with code B3 take a separate path. They succeed only if
                                // the approve command returns true, and then move on to B4 through
                                // ApproveAndSegmentation. If the command fails, nothing else runs
                                // and the request stays a failure.
                                if (selectedRequest.AcceptCode == AcceptCodeEnum.B3)
                                {
                                    if (SendApproveCommnad(true, userInfo.UserId.GetValueOrDefault(), selectedRequest.ID, string.Empty, 1, selectedRequest))
                                    {
                                        if (selectedRequest.CreatorWFUserID == userInfo.UserId)
                                        {
                                            SetAcceptCode(selectedRequest.ID, userInfo.UserId.GetValueOrDefault(), true);
                                        }
                                        if (selectedRequest.SenderWFUserID == userInfo.UserId)
                                        {
                                            SetAcceptCode(selectedRequest.ID, userInfo.UserId.GetValueOrDefault(), false);
                                        }
                                        ApproveAndSegmentation(selectedRequest.ID, AcceptCodeEnum.B4, userInfo.UserId.GetValueOrDefault());
                                        request.OperationResult = true;
                                        request.OperationResultStatus = OperationResultStatus.Success;
                                    }
                                    // This break sits inside the B3 block, so B3 records never
                                    // reach the general accepted path below.
                                    break;
                                }

                                if (selectedRequest.CreatorWFUserID == userInfo.UserId)
                                {
                                    AcceptAndSegmentation(selectedRequest.ID, userInfo.UserId.GetValueOrDefault(), true, selectedRequest.IsSahmieh, requestAcceptCode, true);
                                }
                                if (selectedRequest.SenderWFUserID == userInfo.UserId)
                                {
                                    AcceptAndSegmentation(selectedRequest.ID, userInfo.UserId.GetValueOrDefault(), true, selectedRequest.IsSahmieh, requestAcceptCode, false);
                                }
                                // For other codes, the outcome of this request comes only from the
                                // approve command, after any creator or sender segmentation has
                                // already run.
                                request.OperationResult = SendApproveCommnad(true, userInfo.UserId.GetValueOrDefault(), request.ID, string.Empty, 1, selectedRequest);
                                request.OperationResultStatus = request.OperationResult ? OperationResultStatus.Success : OperationResultStatus.Failure;
                                break;
                            case ApproveStateEnum.Reject:
                                if (selectedRequest.AcceptCode == AcceptCodeEnum.A4)
                                {
                                    // Continue skips the Add at the end of the loop body, so a
                                    // rejection of an A4 record is dropped from the returned list
                                    // instead of being reported as a failure.
                                    continue;
                                }
                                AccountComponent accountComponent2 = accountComponent;
                                string currentUserName = userInfo.UserName;
                                List<string> functions = new List<string>();
                                functions.Add("UserFunctions");
                                functions.Add("ViewEmployee");
                                // Loads the current user by name with the two listed function
                                // sets, and from that builds the view-employee data. That data
                                // supplies the creator and sender access flags checked below.
                                var user = accountComponent2.FindUser(currentUserName, functions);
                                DtoWFUser viewEmployeeRole = accountComponent.GetViewEmployeeUsers(accountComponent.MapUserToDto(user));
                                // Refreshes the cached user data as a side effect of every
                                // rejection; this runs before any access check.
                                viewEmployeeRole.EmployeeViewables = accountComponent.UpdateCacheUserData(viewEmployeeRole);
                                // On rejection, the creator or sender step also needs the matching
                                // access flag, besides matching the user ID on the record.
                                if (viewEmployeeRole.HasCreatorAccess)
                                {
                                    if (selectedRequest.CreatorWFUserID == userInfo.UserId)
                                    {
                                        AcceptAndSegmentation(selectedRequest.ID, userInfo.UserId.GetValueOrDefault(), true, selectedRequest.IsSahmieh, requestAcceptCode, true);
                                    }
                                }
                                if (viewEmployeeRole.HasSenderAccess)
                                {
                                    if (selectedRequest.SenderWFUserID == userInfo.UserId)
                                    {
                                        AcceptAndSegmentation(selectedRequest.ID, userInfo.UserId.GetValueOrDefault(), true, selectedRequest.IsSahmieh, requestAcceptCode, false);
                                    }
                                }

                                // Unlike the accept case, the receiver is not in this list, so a
                                // receiver alone does not trigger RejectRequest.
                                if (selectedRequest.FactoreMojodiUserID == userInfo.UserId || selectedRequest.ApprovementUser == userInfo.UserId || selectedRequest.HasRole == true)
                                {
                                    var rejectResult = RejectRequest(selectedRequest);
                                    request.OperationResult = rejectResult.OperationResult;
                                    request.OperationResultStatus = rejectResult.OperationResultStatus;
                                }

                                // A receiver only gets a fixed message with the request ID. The
                                // result stays as set above, which is a failure unless another
                                // check matched.
                                if (selectedRequest.ReceiverWFUserID == userInfo.UserId)
                                {
                                    request.OperationResultDescription = "درخواست " + request.ID + " -- شما مجاز به ارجاع نمی باشید\\\n";
                                }
                                break;
                        }
                        // Reached by every case that breaks normally, including unmatched states,
                        // so those requests are returned with their failure values.
                        savedRequests.Add(request);
                    }
                    catch (Exception ex)
                    {
                        // The exception is only logged, and the request is neither added nor
                        // rethrown, so the caller sees it only as missing from the result.
                        LogManager.LogError(ex, "Error while process request");
                    }
                }
                return savedRequests;
            }
            finally
            {
                // Runs even if reading the user cache throws before the loop. The null-conditional
                // has no effect here, because the variable was assigned a new instance.
                accountComponent?.Dispose();
            }

        }
    }
}
