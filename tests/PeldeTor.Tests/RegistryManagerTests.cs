/*
 * Calls RegistryManager's parse helpers with a raw value and a default, and runs an export, clear
 * and import cycle on a private key that must leave the key as it was, with broken JSON changing
 * nothing.
 */
using _norvoNo;
using Microsoft.Win32;

namespace PeldeTor.Tests
{
    /// <summary>
    /// The registry rules every profile rests on: value parsing and the JSON export/import that
    /// settings export, import and backups use. Runs against Mono's file-backed registry.
    /// </summary>
    public class RegistryManagerTests
    {
        [Fact]
        public void ParseHelpersFallBackToTheDefaultOnUnreadableValues()
        {
            Assert.True(RegistryManager.ParseBool("TRUE", false));
            Assert.True(RegistryManager.ParseBool("2", false));
            Assert.False(RegistryManager.ParseBool("0", true));
            Assert.True(RegistryManager.ParseBool("yes", true));
            // 70000 is above the ushort maximum of 65535, so the default 7 is returned.
            Assert.Equal(7, RegistryManager.ParseUshort("70000", 7));
            Assert.Equal(1.5f, RegistryManager.ParseFloat(1.5f, 0));
            // A numeric string is taken as the enum's value: 5 is Friday in DayOfWeek.
            Assert.Equal(DayOfWeek.Friday, RegistryManager.ParseEnum("5", DayOfWeek.Monday));
            Assert.Equal(System.Net.IPAddress.Loopback, RegistryManager.ParseIPAddress(12, System.Net.IPAddress.Loopback));
        }

        [Fact]
        public void ExportThenImportRestoresValuesAndSubkeys()
        {
            // A new GUID suffix gives each run its own key, so another run's leftovers can't
            // satisfy the asserts.
            string path = @"SOFTWARE\PeldeTorTests\Json" + Guid.NewGuid().ToString("N");
            var registry = new RegistryManager(path);
            using (var key = Registry.CurrentUser.CreateSubKey(path + @"\User\Pilot"))
            {
                key.SetValue("Name", "Pilot");
                key.SetValue("Peak", 42, RegistryValueKind.DWord);
                key.SetValue("Raw", new byte[] { 1, 2, 3 }, RegistryValueKind.Binary);
            }

            string json = registry.ExportToJson();
            registry.ClearAll();
            Assert.False(registry.Exists(@"User\Pilot"));

            registry.ImportFromJson(json, clearFirst: true);
            Assert.Equal("Pilot", registry.ReadValue("Name", "", @"User\Pilot"));
            Assert.Equal(42, registry.ReadValue("Peak", 0, @"User\Pilot"));
            // Exporting again gives the same text, so the cycle lost nothing the export records.
            Assert.Equal(json, registry.ExportToJson());

            // Text that isn't JSON leaves the imported values in place, even with clearFirst set.
            registry.ImportFromJson("{ not json", clearFirst: true);
            Assert.Equal(42, registry.ReadValue("Peak", 0, @"User\Pilot"));
            Registry.CurrentUser.DeleteSubKeyTree(path);
        }

        [Fact]
        public void ABackupOfUnchangedSettingsIsNotTakenTwice()
        {
            var registry = new RegistryManager();
            registry.CreateBackup("1.0");
            // The first call's result is not checked, since a backup may already exist.
            Assert.False(registry.CreateBackup("1.0"));
            Registry.CurrentUser.DeleteSubKeyTree(RegistryManager.BackupsPath, false);
        }
    }
}
