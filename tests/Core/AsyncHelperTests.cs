using System;
using System.Threading.Tasks;
using IXTALOR.Core.Services;
using Xunit;

namespace IXTALOR.Tests.Core
{
    public class AsyncHelperTests
    {
        [Fact]
        public void RunSync_GivesValueAndPassesExceptionOn()
        {
            Assert.Equal(42, AsyncHelper.RunSync(async () => { await Task.Delay(10); return 42; }));
            var ran = false;
            AsyncHelper.RunSync(async () => { await Task.Yield(); ran = true; });
            Assert.True(ran);

            var e = Assert.Throws<InvalidOperationException>(() =>
                AsyncHelper.RunSync<int>(async () => { await Task.Yield(); throw new InvalidOperationException("bad"); }));
            Assert.Equal("bad", e.Message);
            Assert.Throws<TimeoutException>(() =>
                AsyncHelper.RunSync(async () => { await Task.Yield(); throw new TimeoutException(); }));
        }
    }
}
