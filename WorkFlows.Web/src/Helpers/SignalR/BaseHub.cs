/*
 * Keeps one shared map from employee number to that employee's latest SignalR connection id,
 * updating it on connect, reconnect and disconnect. After each update a log line goes to every
 * client. The employee number comes from the "WKF" cookie, else from the user name, else 0.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using WorkFlows.Model;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.Web.Helpers.SignalR
{
    public class BaseHub : Hub
    {
        /// <summary>
        /// Static, so every hub instance shares it; one entry per employee number, and all
        /// unidentified users share key 0.
        /// </summary>
        public static ConcurrentDictionary<int, string> EmpNoAndConnectionId = new ConcurrentDictionary<int, string>();

        private int GetCurrentEmpNo()
        {
            // Any exception while reading the cookie or parsing the name yields 0 instead of
            // failing the connection event.
            try
            {
                var empNo = 0;
                Cookie cookie;
                Context.RequestCookies.TryGetValue("WKF", out cookie);
                if (cookie != null)
                {
                    empNo = new DalnoroLoginInfo(cookie.Value).Emp_No;
                }
                else if (Context.User.Identity.Name.IsNotNullOrEmpty())
                {
                    empNo = Context.User.Identity.Name.CastInt();
                }
                return empNo;
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// These virtual hooks run after the map update, so the logged Count already includes the
        /// change.
        /// </summary>
        protected virtual void AfterConnecting()
        {
            Clients.All.logMessage(
                Context.ConnectionId +
                " -- AfterConnecting -- " + System.DateTime.Now +
                " -- Count =" + EmpNoAndConnectionId.Count +
                " -- EmpNo =" + GetCurrentEmpNo()
                );
        }
        protected virtual void AfterReconnecting()
        {
            Clients.All.logMessage(
                Context.ConnectionId +
                " -- AfterReconnecting -- " + System.DateTime.Now +
                " -- Count =" + EmpNoAndConnectionId.Count +
                " -- EmpNo =" + GetCurrentEmpNo()
                );
        }
        protected virtual void AfterDisconnecting()
        {
            Clients.All.logMessage(
                Context.ConnectionId +
                " -- AfterDisconnecting -- " + System.DateTime.Now +
                " -- Count =" + EmpNoAndConnectionId.Count +
                " -- EmpNo =" + GetCurrentEmpNo()
                );
        }

        public override Task OnConnected()
        {
            // The indexer overwrites an earlier connection id, so only the newest connection per
            // employee is kept.
            EmpNoAndConnectionId[GetCurrentEmpNo()] = Context.ConnectionId;
            AfterConnecting();
            return base.OnConnected();
        }
        public override Task OnReconnected()
        {
            EmpNoAndConnectionId[GetCurrentEmpNo()] = Context.ConnectionId;
            AfterReconnecting();
            return base.OnReconnected();
        }
        /// <summary>
        /// Removing the exact key-value pair deletes the entry only when it still holds this
        /// connection id, so closing an older connection leaves a newer one mapped.
        /// </summary>
        public override Task OnDisconnected(bool stopCalled)
        {
            ((ICollection<KeyValuePair<int, string>>)EmpNoAndConnectionId).Remove(new KeyValuePair<int, string>(GetCurrentEmpNo(), Context.ConnectionId));
            AfterDisconnecting();
            return base.OnDisconnected(stopCalled);
        }
    }
}
