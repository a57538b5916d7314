using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using _norvoNo;
using Microsoft.Win32;

namespace PeldeTor.Tests
{
    /// <summary>
    /// Profiles saved to and read from the registry through PublicFunctions, as the forms call it,
    /// and its timer conversion. These methods take only registryLocation and the settings window
    /// state from the main form, so the form is left unbuilt (no constructor run) with those two
    /// fields set as their initializers set them.
    /// </summary>
    public class PublicFunctionsTests
    {
        private const string RegistryLocation = @"SOFTWARE\valtaLinGUI";

        private static PublicFunctions NewPublicFunctions()
        {
            var form = (PeldeTorProgram)FormatterServices.GetUninitializedObject(typeof(PeldeTorProgram));
            // Never built, so it must never be disposed by the finalizer either.
            GC.SuppressFinalize(form);
            form.registryLocation = RegistryLocation;
            // SaveProfile reports to the monitor, which asks whether the settings window is open.
            typeof(PeldeTorProgram).GetField("settingsGUI", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(form, new PeldeTorProgram.SettingsGUI());
            return new PublicFunctions(form, null, null);
        }

        [Fact]
        public void EveryProfileKindReadsBackAsWritten()
        {
            var functions = NewPublicFunctions();
            RoundTrip(functions, Defaults.defaultUser);
            RoundTrip(functions, Defaults.defaultSettings);
            RoundTrip(functions, Defaults.defaultDataLog, "currentFile", "currentInput", "currentRawData", "stimCommand", "currentName", "newFile");
            // The board's identity always comes from Defaults, never from the saved profile, and
            // the hardware profile keeps no serial start and stop messages (only the input one does).
            RoundTrip(functions, Defaults.defaultHardwareMode, "PNO", "serialNumber", "hardwareVersion", "boardName", "boardNumber",
                "firmwareVersion", "multistimCapable", "americanProduced", "com.startMessage", "com.stopMessage");
            // The headset has no noise source; only the aircraft data takes noise.
            RoundTrip(functions, Defaults.defaultInput, "dataHMD.incl.noise");
        }

        /// <summary>
        /// Writes copies of the default profile with every kept value changed, and checks each
        /// value reads back the same; the paths in notKept are left as they are. Each pass flips
        /// another set of the bools, so every bool is changed in some pass and no two always move
        /// together.
        /// </summary>
        private static void RoundTrip<T>(PublicFunctions functions, T defaultProfile, params string[] notKept) where T : IHasName
        {
            for (int bit = 0; bit < 8; bit++)
            {
                int count = 0;
                var profile = (T)Vary(defaultProfile, typeof(T), "", new HashSet<string>(notKept) { "name" }, bit, ref count);
                profile.name = "RoundTrip";
                functions.WriteToRegistry(profile, profile.name);
                AssertSameValues(profile, functions.ReadFromRegistry<T>(profile.name), typeof(T).Name);
            }
            functions.DeleteRegistryClass<T>("RoundTrip");
        }

        [Fact]
        public void SavedProfileIsDeletedWithItsKey()
        {
            var functions = NewPublicFunctions();
            var list = new List<Settings> { Defaults.defaultSettings };
            var comboBox = new ComboBox();
            comboBox.Items.AddRange(new object[] { "Default", "Saved" });
            string key = RegistryLocation + @"\Settings\Saved";

            functions.SaveProfile(new Settings("Saved", saveLocation: "elsewhere"), list, "Saved");
            Assert.Equal("elsewhere", list.Single(x => x.name == "Saved").saveLocation);
            Assert.Equal("elsewhere", functions.ReadFromRegistry<Settings>("Saved").saveLocation);

            // A name not in the list is reported, and nothing is deleted.
            functions.DeleteProfile(list, "Unlisted", comboBox);
            Assert.NotNull(Registry.CurrentUser.OpenSubKey(key));

            functions.DeleteProfile(list, "Saved", comboBox);
            Assert.Null(Registry.CurrentUser.OpenSubKey(key));
            Assert.DoesNotContain(list, x => x.name == "Saved");
            Assert.Equal(new object[] { "Default" }, comboBox.Items.Cast<object>());
        }

        [Fact]
        public void FreqToPeriodGivesMillisecondsAndStopsTheTimerWithoutARate()
        {
            var functions = NewPublicFunctions();
            Assert.Equal(20f, functions.FreqToPeriod(50f));
            Assert.Equal(1f, functions.FreqToPeriod(5000f));
            Assert.Equal((float)Timeout.Infinite, functions.FreqToPeriod(0f));
            Assert.Equal((float)Timeout.Infinite, functions.FreqToPeriod(-10f));
        }

        /// <summary>
        /// A copy of value with each stored value changed by its own count: numbers raised, text
        /// extended, enums moved on, and bools flipped where the count has the given bit. Members
        /// at the paths in keep are copied unchanged.
        /// </summary>
        private static object Vary(object value, Type type, string path, ISet<string> keep, int bit, ref int count)
        {
            if (keep.Contains(path)) return value;
            count++;
            switch (value)
            {
                case null: return type == typeof(string) ? "x" + count : null;
                case bool b: return ((count >> bit) & 1) == 1 ? !b : b;
                case int i: return i + count;
                case float f: return f + count / 4f;
                case string s: return s + count;
                case IPAddress _: return IPAddress.Parse("10.1.2." + count);
                case Enum e:
                    Array values = Enum.GetValues(type);
                    return values.GetValue((Array.IndexOf(values, e) + 1 + count % (values.Length - 1)) % values.Length);
            }
            object copy = FormatterServices.GetUninitializedObject(value.GetType());
            foreach (FieldInfo field in Fields(value.GetType()))
                field.SetValue(copy, Vary(field.GetValue(value), field.FieldType, Join(path, field), keep, bit, ref count));
            return copy;
        }

        private static void AssertSameValues(object expected, object actual, string path)
        {
            if (expected == null || actual == null || expected is string || expected is Enum || expected is IPAddress
                || expected is Version || expected.GetType().IsPrimitive)
            {
                Assert.True(Equals(expected, actual), $"{path}: saved {expected}, read back {actual}");
                return;
            }
            foreach (FieldInfo field in Fields(expected.GetType()))
                AssertSameValues(field.GetValue(expected), field.GetValue(actual), Join(path, field));
        }

        private static IEnumerable<FieldInfo> Fields(Type type) =>
            type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        /// <summary>The member's path, by its property name for a property's backing field.</summary>
        private static string Join(string path, FieldInfo field)
        {
            string name = field.Name.StartsWith("<") ? field.Name.Substring(1, field.Name.IndexOf('>') - 1) : field.Name.TrimStart('_');
            return path.Length == 0 ? name : path + "." + name;
        }
    }
}
