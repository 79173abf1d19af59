/*
 * Tests the static shared instance: country lists without and with icons, and that disposing it
 * makes Current yield a new instance.
 */
using System.Linq;
using Xunit;
using Info = WorldInfo.Implementation.WorldInfo;

namespace WorldInfo.Tests
{
    // One class: the tests share the static Current, so they must not run in parallel.
    public class WorldInfoTests
    {
        [Fact]
        public void GetCountriesReturnsTheShippedCountriesWithoutIcons()
        {
            var countries = Info.Current.GetCountries().Countries.ToList();

            Assert.Contains(countries, c => c.Name == "United States" && c.ShortName == "US");
            Assert.Contains(countries, c => c.Name == "France" && c.ShortName == "FR");
            // The plain listing leaves every Icon null.
            Assert.All(countries, c => Assert.Null(c.Icon));
        }

        [Fact]
        public void GetCountriesWithIconsGivesEveryCountryItsPngAndLeavesEarlierResults()
        {
            var plain = Info.Current.GetCountries().Countries.ToList();
            var withIcons = Info.Current.GetCountriesWithIcons().Countries.ToList();

            // Both calls must list the same codes in the same order.
            Assert.Equal(plain.Select(c => c.ShortName), withIcons.Select(c => c.ShortName));
            // Every icon begins with the first four bytes of the PNG signature.
            Assert.All(withIcons, c => Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, c.Icon.Take(4)));
            // Loading icons must not fill in Country objects that were returned earlier.
            Assert.All(plain, c => Assert.Null(c.Icon));
        }

        [Fact]
        public void CurrentIsSharedUntilDisposedThenRebuilt()
        {
            var first = Info.Current;
            Assert.Same(first, Info.Current);

            // Disposing drops the shared instance, so the next read of Current returns a different
            // one.
            Info.Dispose();

            Assert.NotSame(first, Info.Current);
        }
    }
}
