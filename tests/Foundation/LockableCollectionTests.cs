using System.Threading.Tasks;
using Foundation.Collections;
using Xunit;

namespace FoundationTests
{
    public class LockableCollectionTests
    {
        class Entries : LockableCollection<string>
        {
            public void Lock() => LockEntries();
            public void Release() => Unlock();
        }

        [Fact]
        public async Task LockedCollectionHoldsAdditionsUntilUnlocked()
        {
            var entries = new Entries { "a" };
            entries.Lock();
            var adding = Task.Run(() => entries.Add("b"));

            await Task.Delay(200);
            Assert.Single(entries);
            entries.Release();
            await adding;
            Assert.Equal(new[] { "a", "b" }, entries);
        }
    }
}
