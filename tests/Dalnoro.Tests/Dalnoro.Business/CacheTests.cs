using Dalnoro.Business.Shared.Cache;
using ServiceShared.CacheManagment;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class CacheTests
    {
        [Fact]
        public void DeviceOfAnotherBranchWithTheSameNumberReplacesTheCachedOne()
        {
            var cache = new DictionaryBaseCacheManager<DeviceCache>();
            // Entries are keyed by device number alone, so the branch 2 entry replaces this one
            // and the count stays at 2.
            cache.AddOrUpdate(new DeviceCache { DeviceNumber = 3, BranchCode = 1 });
            cache.AddOrUpdate(new DeviceCache { DeviceNumber = 3, BranchCode = 2 });
            cache.AddOrUpdate(new DeviceCache { DeviceNumber = 4, BranchCode = 1 });

            Assert.Equal(2, cache.GetAll().Count);
            Assert.Equal(2, cache.GetAll().Find(d => d.DeviceNumber == 3).BranchCode);
        }
    }
}
