using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace _norvoNo
{
    public class UpdateChecker
    {
        // ==========================================
        // Static Registry Accessor
        // ==========================================

        private static RegistryManager _registry;

        public static void Initialize(RegistryManager registry)
        {
            _registry = registry;
        }

        /// <summary>
        /// Created on first use with the default key if Initialize was never called; a later
        /// Initialize replaces it.
        /// </summary>
        private static RegistryManager Registry => _registry ?? (_registry = new RegistryManager("Software\\VALTALIN"));

        // ==========================================
        // Installation Mode Detection
        // ==========================================

        /// <summary>
        /// Check if valtaLin was installed in online mode (default)
        /// </summary>
        public static bool IsOnlineMode()
        {
            try
            {
                // A missing or empty value, or a read failure, counts as online; any other value,
                // such as "offline", returns false.
                string installMode = Registry.ReadValue<string>("InstallMode");

                if (string.IsNullOrEmpty(installMode))
                {
                    return true;
                }

                return installMode.Equals("online", StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Get the installation path reported by Software Manager
        /// </summary>
        public static string GetSoftwareManagerPath()
        {
            try
            {
                return Registry.ReadValue<string>("SoftwareManagerPath");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get the Software Manager version from the executable
        /// </summary>
        public static Version GetSoftwareManagerVersion()
        {
            try
            {
                string smPath = GetSoftwareManagerPath();
                if (string.IsNullOrEmpty(smPath) || !File.Exists(smPath))
                {
                    return null;
                }

                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(smPath);
                if (!string.IsNullOrEmpty(versionInfo.FileVersion))
                {
                    // Parse version, handling formats like "2.0.0.0" or "2.0.0 (Update 1)"
                    string versionString = versionInfo.FileVersion;
                    // Cuts at the first space: "2.0.0 (Update 1)" becomes "2.0.0". A leading space
                    // is not cut, so parsing fails and the method returns null.
                    int spaceIndex = versionString.IndexOf(' ');
                    if (spaceIndex > 0)
                    {
                        versionString = versionString.Substring(0, spaceIndex);
                    }

                    if (Version.TryParse(versionString, out Version version))
                    {
                        return version;
                    }
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Check if the Software Manager version is valid (2.0+)
        /// Returns true if version is valid or if version cannot be determined
        /// </summary>
        public static bool IsSoftwareManagerVersionValid()
        {
            Version smVersion = GetSoftwareManagerVersion();

            // An unknown version passes, so a missing path or unreadable file never blocks.
            if (smVersion == null)
            {
                return true; // Assume okay
            }

            return smVersion >= MinimumSoftwareManagerVersion;
        }

        /// <summary>
        /// Show a message if Software Manager version is too old
        /// Returns true if versions are okay, false if user should be blocked
        /// </summary>
        public static bool CheckSoftwareManagerCompatibility()
        {
            Version smVersion = GetSoftwareManagerVersion();

            if (smVersion == null)
            {
                return true; // Can't determine, allow
            }

            if (smVersion < MinimumSoftwareManagerVersion)
            {
                // Shows a modal dialog and returns false, and the caller is expected to stop. The
                // unknown-version case never shows the dialog.
                MessageBox.Show(
                    $"valtaLin 3.0 requires Software Manager 2.0 or later.\n\n" +
                    $"Installed SM version: {smVersion}\n" +
                    $"Required SM version: {MinimumSoftwareManagerVersion}\n\n" +
                    $"Please download the latest Software Manager from the valtaLin website.",
                    "Software Manager Update Required",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        // ==========================================
        // Registry: Snooze / Skip
        // ==========================================

        /// <summary>
        /// Check if enough time has passed since last check (daily throttle)
        /// </summary>
        public static bool ShouldCheckForUpdates(TimeSpan minimumInterval)
        {
            try
            {
                string lastCheckStr = Registry.ReadValue<string>("LastUpdateCheck");

                // A missing or unparseable timestamp means a check is due.
                if (DateTime.TryParse(lastCheckStr, out DateTime lastCheck))
                {
                    return (DateTime.Now - lastCheck) >= minimumInterval;
                }
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Record that we checked for updates (for throttling)
        /// </summary>
        private static void RecordCheckTime()
        {
            try
            {
                // The round-trip "o" format keeps the value readable by DateTime.TryParse in
                // ShouldCheckForUpdates.
                Registry.WriteValue(DateTime.Now.ToString("o"), "LastUpdateCheck");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Check if update notifications are snoozed
        /// </summary>
        public static bool IsUpdateSnoozed()
        {
            try
            {
                string snoozeUntil = Registry.ReadValue<string>("UpdateSnoozeUntil");

                if (DateTime.TryParse(snoozeUntil, out DateTime until))
                {
                    // The snooze ends at the stored instant; a missing or bad value means not
                    // snoozed.
                    return DateTime.Now < until;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Check if a specific version is skipped
        /// </summary>
        public static bool IsVersionSkipped(string version)
        {
            if (string.IsNullOrEmpty(version))
            {
                return false;
            }

            try
            {
                string skippedVersion = Registry.ReadValue<string>("UpdateSkipVersion");
                // Only one skipped version is stored. The match is a case-insensitive string
                // compare, so "1.2" does not match "1.2.0".
                return string.Equals(skippedVersion, version, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Snooze update notifications for a number of days
        /// </summary>
        public static void SnoozeUpdate(int days)
        {
            try
            {
                // Zero or negative days give a time that is not in the future, so IsUpdateSnoozed
                // returns false at once.
                DateTime until = DateTime.Now.AddDays(days);
                Registry.WriteValue(until.ToString("o"), "UpdateSnoozeUntil");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Skip a specific version (won't notify until a newer version appears)
        /// </summary>
        public static void SkipVersion(string version)
        {
            try
            {
                // Null is stored as empty, and IsVersionSkipped never matches empty because it
                // returns false for empty input.
                Registry.WriteValue(version ?? "", "UpdateSkipVersion");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clear the snooze setting (for "Reset All Settings" feature)
        /// </summary>
        public static void ClearSnooze()
        {
            try
            {
                // Opens the fixed current-user key directly rather than through Registry; the
                // false argument makes a missing value a no-op.
                using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\VALTALIN"))
                {
                    key?.DeleteValue("UpdateSnoozeUntil", false);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clear skipped version (for "Reset All Settings" feature)
        /// </summary>
        public static void ClearSkippedVersion()
        {
            try
            {
                using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\VALTALIN"))
                {
                    key?.DeleteValue("UpdateSkipVersion", false);
                }
            }
            catch
            {
            }
        }

        // ==========================================
        // Version Comparison
        // ==========================================

        /// <summary>
        /// Compare versions to determine if newer update is available
        /// Returns true if availableVersion > currentVersion
        /// </summary>
        public static bool IsNewerVersion(string currentVersion, string availableVersion)
        {
            if (string.IsNullOrEmpty(availableVersion))
            {
                return false;
            }

            try
            {
                Version cur = new Version(NormalizeVersion(currentVersion));
                Version avail = new Version(NormalizeVersion(availableVersion));

                // Compare major, then minor, then build
                if (avail.Major != cur.Major)
                {
                    return avail.Major > cur.Major;
                }

                if (avail.Minor != cur.Minor)
                {
                    return avail.Minor > cur.Minor;
                }

                // Revision differences are ignored
                if (avail.Build != cur.Build)
                {
                    return avail.Build > cur.Build;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Normalize version string to ensure 4-part format
        /// </summary>
        private static string NormalizeVersion(string version)
        {
            if (string.IsNullOrEmpty(version))
            {
                return "0.0.0.0";
            }

            string[] parts = version.Split('.');
            string[] normalized = new string[4];
            for (int i = 0; i < 4; i++)
            {
                normalized[i] = i < parts.Length ? parts[i] : "0";
            }
            return string.Join(".", normalized);
        }

        /// <summary>
        /// Minimum required Software Manager version
        /// </summary>
        public static readonly Version MinimumSoftwareManagerVersion = new Version(2, 0, 0, 0);
    }
}
