/*
 * Checks that MainForm.ApplySettings takes a SettingForm's values, reconfigures the reload timer
 * and startup registration, and saves the settings file. RemoveStartup(0) first clears any
 * registration, so the comparisons start from none.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ImaDokoBoard.Tests
{
    /// <summary>
    /// The settings dialog's values as the main window passes them and applies them.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void ChangedIntervalAndStartupRegistrationAreAppliedAndSaved()
        {
            TestHelper.Setup();
            FileUtility.RemoveStartup(0);
            using (MainForm form = TestHelper.NewMainForm())
            using (SettingForm settingForm = new SettingForm())
            {
                settingForm.CommonFolder = Settings.Instance.CommonFolder;
                settingForm.UserID = Settings.Instance.UserID;
                settingForm.UserName = Settings.Instance.UserName;
                settingForm.AutoReloaded = true;
                settingForm.AutoReloadInterval = 3;
                settingForm.StartupRegistered = true;
                form.ApplySettings(settingForm);

                // timerReload is private and reached through reflection. An interval of 3 minutes
                // becomes 3 × 60 × 1000 = 180000 milliseconds.
                var timer = (Timer)typeof(MainForm).GetField("timerReload", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(3 * 60 * 1000, timer.Interval);
                Assert.True(timer.Enabled);
                Assert.Contains("<AutoReloadInterval>3</AutoReloadInterval>", File.ReadAllText(Path.Combine(Application.StartupPath, Settings.SETTING_FILE_NAME)));
                // Registering startup stores the working directory. Unregistering it makes the
                // same lookup return an empty string.
                Assert.Equal(FileUtility.GetWorkingDirectory(), FileUtility.GetWorkingDirectoryFromStartup(0));

                settingForm.AutoReloaded = false;
                settingForm.StartupRegistered = false;
                form.ApplySettings(settingForm);
                Assert.False(timer.Enabled);
                Assert.Equal("", FileUtility.GetWorkingDirectoryFromStartup(0));
            }
        }
    }
}
