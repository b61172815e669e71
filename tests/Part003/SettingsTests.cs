using Xunit;

namespace Tests.Part003
{
    public class SettingsTests
    {
        // What Save hands to the settings file is each value's serialized text; a value still at
        // its default must not go out empty (it would read back as "" in the next session).
        [Fact]
        public void SavedSettingsKeepTheirText()
        {
            var settings = XGSLab.Properties.Settings.Default;
            string skin = settings.SkinName;
            settings.Save();
            Assert.Equal(skin, settings.PropertyValues["SkinName"].SerializedValue);
        }
    }
}
