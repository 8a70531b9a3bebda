/*
 * Pushes a list of attendance movements through the client method addTradod to the caller's
 * CloudId group, or to all clients when no group is set. Any exception is sent to clients through
 * SendException instead of being thrown.
 */
using System;
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web
{
    public class TradodHub : BaseHub
    {
        public void SendTradod(List<DtoAttendanceMonitoring> movements)
        {
            try
            {
                if (GroupName.IsNotNullOrEmpty())
                {
                    Clients.Group(GroupName).addTradod(movements)
                        ;
                }
                else
                {
                    Clients.All.addTradod(movements);
                }

            }
            catch (Exception ex)
            {
                SendException(ex);
            }
        }
    }

}
