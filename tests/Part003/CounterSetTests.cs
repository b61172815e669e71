/*
 * Checks CounterSet: two increments by enum read as 2 through the enum's name, a name with no
 * counter reads 0 even after being set, and ResetAll zeros the counts.
 */
using A;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part003
{
    public class CounterSetTests
    {
        [Fact]
        public void CountersByEnumAndName()
        {
            var counters = new CounterSet();
            // The first CounterEnum value is taken, so the test does not depend on any member's
            // name.
            var first = (CounterEnum)System.Enum.GetValues(typeof(CounterEnum)).GetValue(0);
            counters.Increment(first);
            counters.Increment(first);
            Assert.Equal(2, counters[first.ToString()]);
            counters["NoSuchCounter"] = 5;
            Assert.Equal(0, counters["NoSuchCounter"]);
            counters.ResetAll();
            Assert.Equal(0, counters[first]);
        }
    }
}
