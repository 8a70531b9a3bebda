/*
 * Builds empty DataTable schemas with matching chart caption lists for manager charts, and serves
 * the manager's pending-request list and counts. The two private builders create only columns and
 * a metadata entry per chart series, leaving rows to callers; the request table has fixed status
 * columns plus a category column, the card-type table one column per card type. The public list
 * and count methods each resolve the current user through a short-lived AccountComponent and
 * require the workflow user to be a boss or have an active replacement before delegating to
 * requestBusinessObject. The list method can call the count method first, so the user lookup then
 * runs twice.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using LinqKit;
using System.Transactions;
using Dalnoro.SharedConcepts;
using Dalnoro.Data;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.Framework.BusinessBase.Workflow;
using Dalnoro.SharedConcepts.DtoMobile.Result;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {

        #region Private Methods

        /// <summary>
        /// ایجاد ساختار جدول
        /// </summary>
        private DataTable BuildRequestChartTable(bool isWFCardType, out List<DtoChartMetaData> listChartMetaData)
        {
            //---
            var dt = new DataTable();
            //---
            var clmAccept= dt.Columns.Add("Accept", typeof (int));
            var clmReject= dt.Columns.Add("Reject", typeof(int));
            var clmInbox= dt.Columns.Add("Inbox", typeof(int));
            var clmExpireDate= dt.Columns.Add("ExpireDate", typeof(int));
            var clmMoveUp = dt.Columns.Add("MoveUp", typeof(int));
            var clmSum = dt.Columns.Add("Sum", typeof(int));

            //همه
            listChartMetaData = new List<DtoChartMetaData>();
            // This first entry gets only its caption here; its key is set in the branch below,
            // because the category column depends on isWFCardType.
            var itemChartMetaData = new DtoChartMetaData();
            itemChartMetaData.AddValue("همه / هیچکدام");
            var itemMeta  = itemChartMetaData;
            // In the card-type branch two columns are added, but only WFCardType gets a metadata
            // key, so WFCardTypeCode has no chart series.
            if (isWFCardType)
            {
                dt.Columns.Add("WFCardType", typeof(string));
                itemMeta.AddKey("WFCardType");

                dt.Columns.Add("WFCardTypeCode", typeof(int));
            }
            else
            {
                itemMeta.AddKey("YearMonth");
                dt.Columns.Add("YearMonth", typeof(string));
            }
            // The metadata order is category, Accept, Reject, Inbox, ExpireDate, MoveUp, Sum,
            // while the table holds the category columns after Sum, so series are matched by key,
            // not column position.
            listChartMetaData.Add(itemMeta);

            itemChartMetaData = new DtoChartMetaData();
            itemChartMetaData.AddKey("Accept");
            itemChartMetaData.AddValue("تایید شده");
            itemMeta = itemChartMetaData;
            listChartMetaData.Add(itemMeta);

            itemChartMetaData = new DtoChartMetaData();
            itemChartMetaData.AddKey("Reject");
            itemChartMetaData.AddValue("رد شده");
            itemMeta = itemChartMetaData;
            listChartMetaData.Add(itemMeta);

            itemChartMetaData = new DtoChartMetaData();
            itemChartMetaData.AddKey("Inbox");
            itemChartMetaData.AddValue("بررسی نشده");
            itemMeta = itemChartMetaData;
            listChartMetaData.Add(itemMeta);

            itemChartMetaData = new DtoChartMetaData();
            itemChartMetaData.AddKey("ExpireDate");
            itemChartMetaData.AddValue("تاریخ گذشته");
            itemMeta = itemChartMetaData;
            listChartMetaData.Add(itemMeta);

            itemChartMetaData = new DtoChartMetaData();
            itemChartMetaData.AddKey("MoveUp");
            itemChartMetaData.AddValue("ارجاع شده");
            itemMeta = itemChartMetaData;
            listChartMetaData.Add(itemMeta);

            itemChartMetaData = new DtoChartMetaData();
            itemChartMetaData.AddKey("Sum");
            itemChartMetaData.AddValue("جمع");
            itemMeta = itemChartMetaData;
            listChartMetaData.Add(itemMeta);


            // The table has no rows; callers fill it in the column layout set up above.
            return dt;

        }

        /// <summary>
        /// Adds one int column per card type named "WFC" plus its code. For example, code 12 gives
        /// column and key "WFC12". Two entries with the same code would make Columns.Add throw
        /// DuplicateNameException.
        /// </summary>
        private DataTable BuildCardTypeChartTable(List<DtoMobileWfCardType> listCardTypeUser, out List<DtoChartMetaData> listChartMetaData)
        {
            var dt = new DataTable();
            listChartMetaData = new List<DtoChartMetaData>();

            var chartMetaDataItem = new DtoChartMetaData();
            chartMetaDataItem.AddKey("YearMonth");
            chartMetaDataItem.AddValue("همه / هیچکدام");
            var chartMetaDataItemReference = chartMetaDataItem;
            // On the still-empty list Insert(0, ...) acts like Add, so the YearMonth entry comes
            // first and the card-type entries follow in input order.
            listChartMetaData.Insert(0, chartMetaDataItemReference);

            dt.Columns.Add("YearMonth", typeof(string));
            foreach (var item in listCardTypeUser)
            {
                dt.Columns.Add("WFC" + item.WFCardTypeCode.ToString(), typeof (int));
                var chartMetaData = new DtoChartMetaData();
                chartMetaData.AddKey("WFC" + item.WFCardTypeCode.ToString());
                // The caption is the trimmed card-type description, while the key always comes
                // from the code.
                chartMetaData.AddValue(item.WFCardTypeDescription.Trim());
                chartMetaDataItemReference = chartMetaData;
                listChartMetaData.Add(chartMetaDataItemReference);
            }
            //---
            dt.Columns.Add("Sum", typeof(int));
            var dtoChartMetaDataSum = new DtoChartMetaData();
            dtoChartMetaDataSum.AddKey("Sum");
            dtoChartMetaDataSum.AddValue("جمع");
            chartMetaDataItemReference = dtoChartMetaDataSum;
            listChartMetaData.Add(chartMetaDataItemReference);

            //---
            return dt;

        }


        #endregion


        #region Public Methods


        /// <summary>
        /// درخواست هایی که منتظر تایید شما هستند
        /// </summary>
        /// <exception cref="ServiceResultException"></exception>
        public ManagerRequests GetListByManagerEmpNo(ParamGetRequestByManager param, bool calcCount = false)
        {
            // The using block disposes the AccountComponent on every exit, including the exception
            // thrown at the end.
            using (var accntComponent = new AccountComponent(this, this.DataModel))
            {
                var userCache = accntComponent.GetUserCache();
                var user = accntComponent.GetUser(userCache.EmployeeNo, new List<string> {"UserFunctions","ViewEmployee"});
                if (user == null)
                {
                    // A missing user yields an empty result, while a user who fails the role check
                    // gets the exception below.
                    return new ManagerRequests();
                }

                var wfUser = accntComponent.GetWFUser(accntComponent.MapUserToDto(user));

                if (wfUser != null)
                {
                    // Either flag grants access. Otherwise control falls through to the access
                    // exception.
                    if (wfUser.IsBoss == true || wfUser.ActiveEmpoyeeReplacement == true)
                    {
                        var result = new ManagerRequests();
                        // تعداد درخواست های تاریخ گذشته و تاریخ نا گذشته این مدیر
                        if (calcCount == true)
                        {
                            // The count call repeats the user lookup and role check before it
                            // returns the per-state counts.
                            var listCount = this.GetCountByManagerEmpNo(param);
                            //---
                            var itemCount = listCount.FirstOrDefault(p => p.StateTitle == DtoWfStateTitle.ExpireDate);
                            if (itemCount != null)
                                result.ExpireCount = Mapper.Map<DtoWfCount>(itemCount);
                            //---
                            itemCount = listCount.FirstOrDefault(p => p.StateTitle == DtoWfStateTitle.NotExpireDate);
                            if (itemCount != null)
                                result.NotExpireCount = Mapper.Map<DtoWfCount>(itemCount);
                            // When a state has no matching item, the property keeps whatever
                            // initial value ManagerRequests gives it, and that value's Count is
                            // still read here.
                            result.Count =result.ExpireCount.Count + result.NotExpireCount.Count;

                            // Paging resets to page 1 whenever the page starts past the total.
                            // For example, PageSize 10 and PageNumber 4 with 25 requests starts
                            // after 30 >= 25, so page 1 is returned. This check runs only when calcCount is
                            // true.
                            if (param.PageSize * (param.PageNumber - 1) >= result.Count)
                            {
                                param.PageNumber = 1;
                            }
                        }

                        // param is passed after any PageNumber reset above, so the query sees the
                        // corrected page. EmployeeId.Value throws InvalidOperationException if the
                        // cached employee id is null.
                        result.DataSource = requestBusinessObject.GetListByManagerEmpNo(userCache.EmployeeId.Value, param, userCache.DelegationEmployeeNo, this.DataModel);
                        // ServerNow is read from param after the query and must have a value, or
                        // Nullable.Value throws.
                        result.ServerNow = param.ServerNow.Value;
                        return result;
                    }
                }
                // Reached when no workflow user is found or the user has neither flag.
                throw new ServiceResultException(OperationResultStatus.ServiceErrorCustomMessage, "سطح دسترسی معتبر نمی باشد");
            }
        }

        /// <summary>
        ///بالای لیست شخصی برای مدیر - تعداد درخواست های کارتابل مدیر
        /// </summary>
        public List<DtoMobileRequestCount> GetCountByManagerEmpNo(ParamGetRequestByManager param)
        {
            using (var accntComponent = new AccountComponent(this, this.DataModel))
            {
                var userCache = accntComponent.GetUserCache();

                var user = accntComponent.GetUser(userCache.EmployeeNo, new List<string> { "UserFunctions", "ViewEmployee" });
                if (user == null)
                {
                    // As in the list method, a missing user gives an empty list rather than an
                    // error.
                    return new List<DtoMobileRequestCount>();
                }
                var wfUser = accntComponent.GetWFUser(accntComponent.MapUserToDto(user));
                if (wfUser != null)
                {
                    if (wfUser.IsBoss == true || wfUser.ActiveEmpoyeeReplacement == true)
                    {
                        // Counts are scoped to the caller's employee id and delegation number, not
                        // to any value in param.
                        return requestBusinessObject.GetCountByManagerEmpNo(userCache.EmployeeId.Value, param, userCache.DelegationEmployeeNo, this.DataModel);
                    }
                }

            }

            // Unlike the list method, a failed role check or a missing workflow user returns null
            // instead of throwing, so callers must handle both the empty list and null.
            return null;

        }

        /// <summary>
        /// Passes the request list string unchanged to the business object and returns its table.
        /// </summary>
        public DataTable GetLimitManagerByRequests(string requestList)
        {
            return requestBusinessObject.GetLimitManagerByRequests(requestList);
        }


        #endregion

    }
}
