using System;
using System.Linq;
using System.Web.Mvc;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class TradodTests
    {
        private static TradodController Tradod(string action) => Routed.Controller(() => new TradodController(null, null, null, null, null, null, null, null, null, null, null, null, null, null), action);

        [Fact]
        public void AnEmptyOrOverLargeBatchOfChangedPermissionsIsRefusedBeforeItIsSaved()
        {
            var thousand = "[" + string.Join(",", Enumerable.Repeat("{}", 1000)) + "]";
            foreach (var batch in new[] { "", " ", thousand })
            {
                var task = Tradod("ModifyHourlyPermissionAsync").ModifyHourlyPermissionAsync(new ModifyHourlyPermissionModel { ChangedPermissionsInJsonFormat = batch });
                // Refused by throwing: a batch let through would reach the save, whose faults come back as JSON.
                var error = Assert.Throws<AggregateException>(() => task.Result).InnerException;
                Assert.IsType<Exception>(error);
            }
        }
    }
}
