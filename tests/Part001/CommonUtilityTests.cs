/*
 * Unit tests fix the behaviour of CommonUtility's input checks and its line file writer and
 * reader, the SimpleCrypt cipher and the hex colour converter. Each test calls the library
 * directly and shares no state, and the file test works in a fresh temporary folder that it
 * deletes itself.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using A;
using Xunit;

namespace Tests.Part001
{
    public class CommonUtilityTests
    {
        [Fact]
        public void InputChecksOnGoodInput()
        {
            Assert.True(CommonUtility.IsNumeric("-12"));
            // With the last argument false, a value inside the bounds gives false and one outside
            // gives true. With it true, the in-range 5 gives true. The minimum and maximum checks
            // follow the same pattern at their bound.
            Assert.False(CommonUtility.CheckRange("5", 0, 10, false));
            Assert.True(CommonUtility.CheckRange("11", 0, 10, false));
            Assert.True(CommonUtility.CheckRange("5", 0, 10, true));
            Assert.False(CommonUtility.CheckMinimum("5", 5, false));
            Assert.True(CommonUtility.CheckMinimum("4", 5, false));
            Assert.True(CommonUtility.CheckMinimum("5", 5, true));
            Assert.False(CommonUtility.CheckMaximum("10", 10, false));
            Assert.True(CommonUtility.CheckMaximum("11", 10, false));
            Assert.True(CommonUtility.CheckMaximum("10", 10, true));
        }

        [Fact]
        public void InputChecksOnEmptyOrWrongField()
        {
            Assert.False(CommonUtility.IsNumeric(""));
            Assert.False(CommonUtility.IsNumeric("12a"));
            // IsNumeric returns false on empty text, but the three bound checks throw
            // FormatException instead.
            Assert.Throws<FormatException>(() => CommonUtility.CheckRange("", 0, 10, false));
            Assert.Throws<FormatException>(() => CommonUtility.CheckMinimum("", 0, false));
            Assert.Throws<FormatException>(() => CommonUtility.CheckMaximum("", 0, false));
        }

        // Settings saved twice to the same file are read back once.
        [Fact]
        public void SettingsSavedTwiceAreReadBackOnce()
        {
            // The folder is not created here, so the write must create it. A new GUID keeps
            // separate runs apart.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string path = Path.Combine(dir, "settings.txt");
            var lines = new StringCollection { "width=800", "height=600" };
            CommonUtility.WriteLines(ref lines, path);
            CommonUtility.WriteLines(ref lines, path);
            CommonUtility.ReadLines(path, out StringCollection read);
            // The folder is deleted before the assertion, so a failing check leaves nothing
            // behind.
            Directory.Delete(dir, true);
            Assert.Equal(new[] { "width=800", "height=600" }, read.Cast<string>());
        }

        [Fact]
        public void SimpleCryptRoundTrip()
        {
            foreach (var crypt in new[] { new SimpleCrypt(""), new SimpleCrypt("k3y") })
            {
                string secret = crypt.Encrypt("User_01; pass 9!");
                Assert.NotEqual("User_01; pass 9!", secret);
                Assert.Equal("User_01; pass 9!", crypt.Decrypt(secret));
            }
        }

        [Fact]
        public void ColorHexRoundTrip()
        {
            // 18, 52 and 171 are hex 12, 34 and AB, which gives "1234AB". The parse accepts '#',
            // spaces and lower case, while five digits give Color.Empty.
            Color color = Color.FromArgb(18, 52, 171);
            Assert.Equal("1234AB", ColorHexConverter.ToHex(color));
            Assert.Equal(color.ToArgb(), ColorHexConverter.FromHex("#12 34 ab").ToArgb());
            Assert.Equal(Color.Empty, ColorHexConverter.FromHex("12345"));
        }
    }
}
