/*
 * Reads and writes settings under a base path in the current user's registry hive, and wraps
 * almost every registry call so that a failure becomes a default value, an empty result or a
 * silent no-op. A key tree can be exported to indented JSON, where each value carries its
 * RegistryValueKind and each subkey is wrapped in a marker object. Import walks the same shape
 * back, and can clear the target first. Backups are subkeys of the fixed BackupsPath, each holding
 * an export, its SHA-256 hash, a version and a timestamp. Creating a backup skips identical
 * content and prunes old entries, while restoring rewrites the base tree but keeps the backups.
 * Static parse helpers, the Keys name constants and two underscore/space converters support
 * callers.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace _norvoNo
{
    /// <summary>
    /// Centralized registry access manager for zallaVo
    /// </summary>
    public class RegistryManager
    {
        // Registry paths
        public const string MainPath = @"SOFTWARE\valtaLinGUI";
        public const string SoftwarePath = @"Software\VALTALIN";
        /// <summary>
        /// Backups live under MainPath itself, so with the default base path a clear or import of
        /// the whole base path includes this subtree. Exports leave this subtree out.
        /// </summary>
        public const string BackupsPath = @"SOFTWARE\valtaLinGUI\Backups";

        /// <summary>
        /// Root for every relative path built by the instance methods, always opened under
        /// Registry.CurrentUser. The backup methods ignore it and use the absolute BackupsPath
        /// instead, so every instance shares one backup store.
        /// </summary>
        private readonly string _basePath;

        /// <summary>
        /// The base path is stored as given, with no check; a path that does not exist yet is
        /// created on the first write through CreateSubKey.
        /// </summary>
        public RegistryManager(string basePath = MainPath)
        {
            _basePath = basePath;
        }

        #region Basic Read/Write Operations

        /// <summary>
        /// Read a value from registry with type safety and defaults
        /// </summary>
        public T ReadValue<T>(string valueName, T defaultValue = default, string? subPath = null)
        {
            // A null subPath targets the base key itself; otherwise the parts are joined with a
            // backslash, so "Profiles" with the default base becomes
            // SOFTWARE\valtaLinGUI\Profiles. The same rule is repeated in the export, import,
            // clear and enumeration methods.
            string fullPath = subPath == null ? _basePath : $@"{_basePath}\{subPath}";
            
            try
            {
                // Opened read-only; a missing key gives null, and a missing key or value both fall
                // back to defaultValue instead of throwing.
                using var key = Registry.CurrentUser.OpenSubKey(fullPath);
                if (key == null) return defaultValue;

                var value = key.GetValue(valueName);
                if (value == null) return defaultValue;

                // Type conversion
                Type targetType = typeof(T);
                // ParseBool accepts "true"/"false" in any case or any integer text, so a DWord 1
                // arrives as int 1, becomes "1" and reads as true. The double cast through object
                // is needed because T is unconstrained.
                if (targetType == typeof(bool))
                    return (T)(object)ParseBool(value, (bool)(object)defaultValue!);
                // The registry has no floating-point kind, so a float is normally stored as a
                // string and goes through ParseFloat's float.TryParse with the current culture.
                if (targetType == typeof(float))
                    return (T)(object)ParseFloat(value, (float)(object)defaultValue!);
                // A DWord comes back boxed as int and is returned directly; anything else is
                // parsed from its text, so a String "42" gives 42 and "abc" gives the default. A
                // QWord only succeeds if its text fits in an int.
                if (targetType == typeof(int))
                    return value is int i ? (T)(object)i : int.TryParse(value.ToString(), out int parsed) ? (T)(object)parsed : defaultValue;
                // Any stored kind is returned through ToString, so a DWord 5 reads as the string
                // "5".
                if (targetType == typeof(string))
                    return (T)(object)(value.ToString() ?? (string)(object)defaultValue!);
                // Only numeric data maps to an enum: an int or integer text is passed to
                // Enum.ToObject, which does not check that the number is a defined member. A
                // stored member name such as "Red" fails int.TryParse and yields the default.
                if (targetType.IsEnum)
                    return value is int val ? (T)Enum.ToObject(targetType, val) :
                           int.TryParse(value.ToString(), out int enumVal) ? (T)Enum.ToObject(targetType, enumVal) : defaultValue;

                // Every other T needs an exact runtime match with what GetValue returned (long for
                // QWord, byte[] for Binary, string[] for MultiString); there is no conversion, so
                // asking for long on a DWord returns the default.
                return value is T typedValue ? typedValue : defaultValue;
            }
            catch (Exception)
            {
                // Any exception, such as a denied key or an invalid cast, collapses to the
                // default, so callers cannot tell a failure from an absent value.
                return defaultValue;
            }
        }

        /// <summary>
        /// Write a string value directly under the base path, creating the key if it is absent.
        /// The value comes first, the name second. Failures are ignored, as in DeleteValue.
        /// </summary>
        public void WriteValue(string value, string valueName)
        {
            // Only the base key is written; there is no subPath here. Because the value is a
            // string, SetValue infers the String kind, and ReadValue later converts it back
            // through TryParse for int, float, bool and enums.
            try
            {
                // CreateSubKey makes every missing key along the path, so writing also brings the
                // base key into existence.
                using var key = Registry.CurrentUser.CreateSubKey(_basePath, writable: true);
                key?.SetValue(valueName, value);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Check if a registry key exists
        /// </summary>
        public bool Exists(string subKey)
        {
            // The subKey is always appended after a backslash. Unlike its neighbours this method
            // has no try/catch, so an exception thrown by OpenSubKey reaches the caller.
            string fullPath = $@"{_basePath}\{subKey}";
            using var key = Registry.CurrentUser.OpenSubKey(fullPath);
            return key != null;
        }

        /// <summary>
        /// Delete a registry value
        /// </summary>
        public void DeleteValue(string subKey, string valueName)
        {
            string fullPath = $@"{_basePath}\{subKey}";
            try
            {
                // Opened writable because DeleteValue needs write access; a missing key makes key
                // null and the null-conditional check skips the delete.
                using var key = Registry.CurrentUser.OpenSubKey(fullPath, writable: true);
                // The existence check makes a missing value a silent no-op instead of the
                // exception DeleteValue(name) would throw.
                if (key?.GetValue(valueName) != null)
                {
                    key.DeleteValue(valueName);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delete an entire registry subkey tree
        /// </summary>
        public void DeleteSubKeyTree(string subKey)
        {
            try
            {
                // The subKey is resolved relative to the base key. A missing base key or subkey is
                // a no-op, through the null-conditional call and throwOnMissingSubKey: false.
                using var parent = Registry.CurrentUser.OpenSubKey(_basePath, writable: true);
                parent?.DeleteSubKeyTree(subKey, throwOnMissingSubKey: false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rename a value in the registry
        /// </summary>
        public void RenameValue(string subKey, string oldName, string newName)
        {
            string fullPath = $@"{_basePath}\{subKey}";
            try
            {
                // CreateSubKey is used, so renaming in a key that does not exist creates that key
                // empty and then returns because the old value is absent.
                using var key = Registry.CurrentUser.CreateSubKey(fullPath, writable: true);
                if (key == null) return;
                
                var oldValue = key.GetValue(oldName);
                if (oldValue == null) return;
                
                // The new name is written before the old one is deleted, so an exception between
                // the two leaves both names rather than neither. No kind is passed, so SetValue
                // infers it from the .NET type; an ExpandString is read expanded by GetValue and
                // stored again as a plain String.
                key.SetValue(newName, oldValue);
                key.DeleteValue(oldName, throwOnMissingValue: false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Get all subkey names under a path
        /// </summary>
        public string[] GetSubKeyNames(string? subKey = null)
        {
            // The subKey may be a nested path; a null subKey lists the children of the base key
            // itself.
            string fullPath = subKey == null ? _basePath : $@"{_basePath}\{subKey}";
            try
            {
                using var key = Registry.CurrentUser.OpenSubKey(fullPath);
                // A missing key and any exception both give an empty array, never null, so callers
                // can enumerate the result directly.
                return key?.GetSubKeyNames() ?? Array.Empty<string>();
            }
            catch
            {
                return Array.Empty<string>();
            }
        }

        /// <summary>
        /// Get all value names under a path
        /// </summary>
        public string[] GetValueNames(string? subKey = null)
        {
            string fullPath = subKey == null ? _basePath : $@"{_basePath}\{subKey}";
            try
            {
                using var key = Registry.CurrentUser.OpenSubKey(fullPath);
                // The unnamed default value appears here as an empty string when it is set;
                // ExportKeyToJson skips that name.
                return key?.GetValueNames() ?? Array.Empty<string>();
            }
            catch
            {
                return Array.Empty<string>();
            }
        }

        #endregion

        #region Export/Import (MRU-conformant)

        /// <summary>
        /// Exports the entire registry hive as a JSON string (portable, no raw .reg needed)
        /// </summary>
        public string ExportToJson(string? subPath = null)
        {
            // The export starts at the same path ReadValue would use for this subPath, and the
            // walk includes all its values and subkeys.
            string fullPath = subPath == null ? _basePath : $@"{_basePath}\{subPath}";
            
            try
            {
                var root = new System.Text.Json.Nodes.JsonObject();
                // A missing start key leaves root empty, so the result is "{}", the same text the
                // catch returns on failure.
                ExportKeyToJson(fullPath, root);
                
                // Indented output is hashed by ComputeContentHash and stored by CreateBackup, so
                // the serializer options must stay the same for identical content to give
                // identical hashes.
                var options = new System.Text.Json.JsonSerializerOptions { WriteIndented = true };
                return root.ToJsonString(options);
            }
            catch (Exception)
            {
                return "{}";
            }
        }

        /// <summary>
        /// Recursive walk. A DWord named COM_Port with value 3 becomes "COM_Port": {"kind":
        /// "DWord", "value": 3}, and a subkey Profiles becomes "Profiles": {"_isSubKey": true,
        /// "_values": {...}}. ImportJsonToKey reads exactly this shape back.
        /// </summary>
        private void ExportKeyToJson(string path, System.Text.Json.Nodes.JsonObject parent)
        {
            using var key = Registry.CurrentUser.OpenSubKey(path);
            if (key == null) return;

            // Export values
            foreach (var valueName in key.GetValueNames())
            {
                // The unnamed default value of a key is left out of the export, so a later import
                // does not recreate it.
                if (string.IsNullOrEmpty(valueName)) continue;
                
                var value = key.GetValue(valueName);
                if (value == null) continue;

                // The kind is stored next to the data because JSON alone cannot tell a String from
                // an ExpandString, or a DWord from a QWord, and import needs it to call SetValue
                // with the right kind.
                var kind = key.GetValueKind(valueName);
                var jsonNode = ConvertValueToJsonNode(value, kind);
                
                // Store with type info for proper restoration
                var typedNode = new System.Text.Json.Nodes.JsonObject
                {
                    ["kind"] = kind.ToString(),
                    ["value"] = jsonNode
                };
                // Values and subkeys share one JSON object keyed by name, and subkeys are written
                // after values, so a subkey with the same name as a value replaces that value's
                // entry.
                parent[valueName] = typedNode;
            }

            // Recursively export subkeys
            foreach (var subKeyName in key.GetSubKeyNames())
            {
                // The full child path is compared with BackupsPath ignoring case, so the backups
                // subtree is skipped only when the walk passes through SOFTWARE\valtaLinGUI. This
                // keeps the stored backups out of every export and out of the content hash.
                if (string.Equals(path + @"\" + subKeyName, BackupsPath, StringComparison.OrdinalIgnoreCase)) continue;
                var subParent = new System.Text.Json.Nodes.JsonObject();
                ExportKeyToJson(path + @"\" + subKeyName, subParent);
                
                // The _isSubKey marker is what ImportJsonToKey checks first to tell a nested key
                // from a typed value object, which carries "kind" instead.
                var subKeyContainer = new System.Text.Json.Nodes.JsonObject
                {
                    ["_isSubKey"] = true,
                    ["_values"] = subParent
                };
                parent[subKeyName] = subKeyContainer;
            }
        }

        /// <summary>
        /// DWord and QWord become JSON numbers, Binary becomes Base64 text and MultiString becomes
        /// one string joined with NUL, so ["a","b"] turns into "a\0b". GetValue returns
        /// ExpandString data already expanded by default, so the exported text holds the expanded
        /// form. Kinds not listed, such as None, are exported as their ToString text.
        /// </summary>
        private System.Text.Json.Nodes.JsonNode? ConvertValueToJsonNode(object? value, RegistryValueKind kind)
        {
            return kind switch
            {
                RegistryValueKind.String => System.Text.Json.Nodes.JsonValue.Create(value as string),
                RegistryValueKind.DWord => System.Text.Json.Nodes.JsonValue.Create((int)value),
                RegistryValueKind.QWord => System.Text.Json.Nodes.JsonValue.Create((long)value),
                RegistryValueKind.Binary => System.Text.Json.Nodes.JsonValue.Create(Convert.ToBase64String((byte[])value)),
                RegistryValueKind.MultiString => System.Text.Json.Nodes.JsonValue.Create(string.Join("\0", (string[])value)),
                RegistryValueKind.ExpandString => System.Text.Json.Nodes.JsonValue.Create(value as string),
                _ => System.Text.Json.Nodes.JsonValue.Create(value?.ToString())
            };
        }

        /// <summary>
        /// Imports registry data from JSON string - MRU conformant (clear first, then write)
        /// </summary>
        public void ImportFromJson(string json, string? subPath = null, bool clearFirst = false)
        {
            // The import target is resolved the same way as in ExportToJson, so an export and an
            // import with the same subPath address the same key.
            string fullPath = subPath == null ? _basePath : $@"{_basePath}\{subPath}";
            
            try
            {
                // The JSON is parsed before anything is cleared, so malformed text, or a root that
                // is not an object, throws into the catch and leaves the registry untouched even
                // with clearFirst set.
                var root = System.Text.Json.Nodes.JsonNode.Parse(json)?.AsObject();
                if (root == null) return;

                if (clearFirst)
                {
                    // The same subPath is passed on, so the cleared tree is exactly the tree about
                    // to be written.
                    ClearAll(subPath);
                }

                // Without clearFirst the import merges: values and subkeys absent from the JSON
                // stay as they were, and matching names are overwritten.
                ImportJsonToKey(fullPath, root);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The key is created before its entries are processed, so a subkey container with an empty
        /// _values still produces an empty key. Entries that are not objects, or objects with
        /// neither marker, are skipped.
        /// </summary>
        private void ImportJsonToKey(string path, System.Text.Json.Nodes.JsonObject source)
        {
            using var key = Registry.CurrentUser.CreateSubKey(path, writable: true);
            if (key == null) return;

            foreach (var kvp in source)
            {
                var name = kvp.Key;
                var node = kvp.Value;
                
                if (node == null) continue;

                if (node is System.Text.Json.Nodes.JsonObject obj)
                {
                    // Check if it's a subkey container
                    if (obj.ContainsKey("_isSubKey"))
                    {
                        // A container without a usable _values object is skipped, and that subkey
                        // is not created.
                        var values = obj["_values"]?.AsObject();
                        if (values != null)
                        {
                            ImportJsonToKey(path + @"\" + name, values);
                        }
                    }
                    else if (obj.ContainsKey("kind"))
                    {
                        // It's a typed value
                        var kindStr = obj["kind"]?.GetValue<string>();
                        // Enum.TryParse accepts the names written by the export, such as "DWord"
                        // or "MultiString"; a missing or unknown kind fails the parse and the
                        // value is dropped.
                        var valueNode = obj["value"];
                        
                        if (Enum.TryParse<RegistryValueKind>(kindStr, out var kind))
                        {
                            var convertedValue = ConvertJsonNodeToValue(valueNode, kind);
                            // A null result means the data did not convert for its kind; only that
                            // value is skipped and the remaining entries are still imported.
                            if (convertedValue != null)
                            {
                                // Passing the stored kind keeps a QWord or ExpandString as that
                                // kind instead of letting SetValue infer one from the .NET type.
                                key.SetValue(name, convertedValue, kind);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inverse of ConvertValueToJsonNode. Binary is decoded from Base64 and MultiString is
        /// split on NUL, so "a\0b" becomes ["a","b"]; an empty string splits into one empty
        /// element.
        /// </summary>
        private object? ConvertJsonNodeToValue(System.Text.Json.Nodes.JsonNode? node, RegistryValueKind kind)
        {
            if (node == null) return null;
            
            try
            {
                // GetValue<T> throws when the JSON node does not hold that type, for example text
                // in a DWord slot or a number beyond the int range, and bad Base64 throws as well;
                // the catch turns all of these into null.
                return kind switch
                {
                    RegistryValueKind.String => node.GetValue<string>(),
                    RegistryValueKind.DWord => node.GetValue<int>(),
                    RegistryValueKind.QWord => node.GetValue<long>(),
                    RegistryValueKind.Binary => Convert.FromBase64String(node.GetValue<string>()),
                    RegistryValueKind.MultiString => node.GetValue<string>().Split('\0'),
                    RegistryValueKind.ExpandString => node.GetValue<string>(),
                    _ => node.GetValue<string>()
                };
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Computes SHA256 hash of registry content for content-addressed backup storage
        /// </summary>
        public string ComputeContentHash(string? subPath = null)
        {
            // The hash covers the exported JSON text, so the Backups subtree is excluded when the
            // base path is SOFTWARE\valtaLinGUI, and any failed export hashes the text "{}".
            var json = ExportToJson(subPath);
            using var sha256 = SHA256.Create();
            var bytes = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(json));
            var sb = new System.Text.StringBuilder();
            foreach (var b in bytes)
            {
                // Each byte becomes two lowercase hex digits (10 becomes "0a"), so the 32-byte
                // SHA-256 digest gives a 64-character string that CreateBackup compares as plain
                // text.
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Clears all registry values under a path - MRU rule: CLEAR FIRST!
        /// </summary>
        public void ClearAll(string? subPath = null)
        {
            // Deleting the tree removes the key's own values as well as its subkeys; CreateSubKey
            // then recreates the key empty, so later reads find an existing key with nothing in
            // it.
            string fullPath = subPath == null ? _basePath : $@"{_basePath}\{subPath}";
            try
            {
                // Delete all subkeys recursively
                Registry.CurrentUser.DeleteSubKeyTree(fullPath, throwOnMissingSubKey: false);
                // Recreate empty key
                Registry.CurrentUser.CreateSubKey(fullPath);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Backup/Restore

        /// <summary>
        /// Creates a backup of current settings before updates - content-addressed to avoid duplicates
        /// Returns true if backup was created, false if identical backup already exists
        /// </summary>
        public bool CreateBackup(string version)
        {
            try
            {
                // The export and the hash both start from the base path with no subPath.
                // ComputeContentHash performs its own export, so the stored Data and the stored
                // hash come from two separate reads.
                var json = ExportToJson(); // Full backup
                var contentHash = ComputeContentHash();
                
                // Backups go to the absolute BackupsPath, not to a path under _basePath.
                using var backupRoot = Registry.CurrentUser.CreateSubKey(BackupsPath, writable: true);
                if (backupRoot == null) return false;

                // Check if any existing backup has identical content
                foreach (var subKeyName in backupRoot.GetSubKeyNames())
                {
                    using var existingBackup = backupRoot.OpenSubKey(subKeyName);
                    if (existingBackup != null)
                    {
                        // A backup without a string ContentHash never matches, so it cannot block
                        // a new backup.
                        var existingHash = existingBackup.GetValue("ContentHash") as string;
                        if (existingHash == contentHash)
                        {
                            return false; // Identical backup already exists
                        }
                    }
                }

                // Create new backup only if content is different
                var timestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                var backupKeyName = $"{version}_{timestamp}";
                
                using var versionKey = backupRoot.CreateSubKey(backupKeyName);
                if (versionKey == null) return false;

                versionKey.SetValue("Version", version);
                // The round-trip "o" timestamp, not the key name, is what RestoreBackup and
                // EnforceBackupRetention parse to order backups.
                versionKey.SetValue("Timestamp", DateTime.Now.ToString("o"));
                versionKey.SetValue("ContentHash", contentHash);
                versionKey.SetValue("Data", json);

                // Cleanup old backups - keep only last 10
                EnforceBackupRetention(10);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Restores settings from a backup
        /// </summary>
        public bool RestoreBackup(string? version = null)
        {
            try
            {
                // Opened read-only; restoring only reads from here, and the Backups subtree is
                // rewritten later through ImportJsonToKey.
                using var backupRoot = Registry.CurrentUser.OpenSubKey(BackupsPath);
                if (backupRoot == null) return false;

                var backups = backupRoot.GetSubKeyNames();
                if (backups.Length == 0) return false;

                string? selectedBackup = null;
                DateTime latestTimestamp = DateTime.MinValue;

                // Find backup matching version, or latest if no version specified
                foreach (var backup in backups)
                {
                    // A version filters by the prefix "version_", so "1.2" matches "1.2_..." but
                    // not "1.2.0_...". A null version considers every backup.
                    if (version != null && !backup.StartsWith(version + "_")) continue;

                    using var key = backupRoot.OpenSubKey(backup);
                    if (key == null) continue;

                    var timestampStr = key.GetValue("Timestamp") as string;
                    // Backups whose Timestamp is missing or does not parse are never chosen. The
                    // strict greater-than keeps the first one enumerated when two timestamps are
                    // equal.
                    if (DateTime.TryParse(timestampStr, out var ts) && ts > latestTimestamp)
                    {
                        latestTimestamp = ts;
                        selectedBackup = backup;
                    }
                }

                if (selectedBackup == null) return false;

                using var selectedKey = backupRoot.OpenSubKey(selectedBackup);
                if (selectedKey == null) return false;

                var data = selectedKey.GetValue("Data") as string;
                // A backup with no Data, or empty Data, counts as not found and nothing is
                // cleared.
                if (string.IsNullOrEmpty(data)) return false;

                // Restore replaces the whole tree under the base path except the backups, which
                // are written back afterward. The key is cleared and then
                // rewritten from the backup, so settings added since that backup are gone
                // afterward.
                var preservedBackups = new System.Text.Json.Nodes.JsonObject();
                // The backups are copied into memory before the clear, because ImportFromJson with
                // clearFirst deletes the base tree, which holds BackupsPath under the default base
                // path.
                ExportKeyToJson(BackupsPath, preservedBackups);
                // ImportFromJson catches its own exceptions, so true here means a backup was found
                // and the import was attempted, not that every value was written.
                ImportFromJson(data, clearFirst: true);
                ImportJsonToKey(BackupsPath, preservedBackups);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks if a backup exists for a specific version
        /// </summary>
        public bool HasBackup(string version)
        {
            try
            {
                // Read-only lookup; a missing backups key means no backup exists for any version.
                using var backupRoot = Registry.CurrentUser.OpenSubKey(BackupsPath);
                if (backupRoot == null) return false;

                foreach (var backup in backupRoot.GetSubKeyNames())
                {
                    // The same prefix rule as in RestoreBackup, so HasBackup and RestoreBackup
                    // agree on which backups belong to a version.
                    if (backup.StartsWith(version + "_"))
                        return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets list of available backups
        /// </summary>
        public System.Collections.Generic.List<string> GetBackupVersions()
        {
            // Gives distinct version labels, in the order the subkeys are enumerated, taken from
            // the text before the first underscore. A version that itself contains an underscore,
            // such as "beta_2", is listed as "beta".
            var versions = new System.Collections.Generic.List<string>();
            try
            {
                using var backupRoot = Registry.CurrentUser.OpenSubKey(BackupsPath);
                if (backupRoot == null) return versions;

                foreach (var backup in backupRoot.GetSubKeyNames())
                {
                    var firstUnderscore = backup.IndexOf('_');
                    // A name with no underscore, or one starting with an underscore, gives no
                    // version and is left out.
                    if (firstUnderscore > 0)
                    {
                        var version = backup.Substring(0, firstUnderscore);
                        if (!versions.Contains(version))
                            versions.Add(version);
                    }
                }
            }
            catch { }
            
            return versions;
        }

        /// <summary>
        /// Keeps the newest maxBackups by parsed Timestamp. With 12 dated backups and a limit of
        /// 10, the list is sorted newest first and the entries at positions 10 and 11 are deleted.
        /// </summary>
        private void EnforceBackupRetention(int maxBackups)
        {
            try
            {
                using var backupRoot = Registry.CurrentUser.OpenSubKey(BackupsPath, writable: true);
                if (backupRoot == null) return;

                var subKeys = backupRoot.GetSubKeyNames();

                // Get all backups with timestamps
                var backups = new System.Collections.Generic.List<(string name, DateTime timestamp)>();
                foreach (var subKeyName in subKeys)
                {
                    using var key = backupRoot.OpenSubKey(subKeyName);
                    if (key == null) continue;
                    
                    var timestampStr = key.GetValue("Timestamp") as string;
                    // A backup without a parseable Timestamp never enters the list, so it is not
                    // counted toward the limit and is never deleted here.
                    if (DateTime.TryParse(timestampStr, out var ts))
                    {
                        backups.Add((subKeyName, ts));
                    }
                }

                // Sort by timestamp descending (newest first)
                backups.Sort((a, b) => b.timestamp.CompareTo(a.timestamp));

                // Delete oldest backups exceeding retention
                for (int i = maxBackups; i < backups.Count; i++)
                {
                    backupRoot.DeleteSubKeyTree(backups[i].name, throwOnMissingSubKey: false);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Type Conversion Helpers

        /// <summary>
        /// Used by ReadValue for bool. "TRUE" and "false" match in any case, any integer text is
        /// true unless it is zero ("-3" is true, "0" is false), and other text such as "yes" gives
        /// the default.
        /// </summary>
        public static bool ParseBool(object? value, bool defaultValue)
        {
            if (value == null) return defaultValue;
            // ToString is applied to every non-null value, so a DWord 1 arrives here as "1".
            string strVal = value.ToString()!;
            
            // Explicit string checks for SettingManager compatibility
            if (strVal.Equals("TRUE", StringComparison.OrdinalIgnoreCase)) return true;
            if (strVal.Equals("FALSE", StringComparison.OrdinalIgnoreCase)) return false;
            
            if (int.TryParse(strVal, out int intVal))
            {
                return intVal != 0;
            }
            return defaultValue;
        }

        /// <summary>
        /// A boxed float is returned as is; anything else goes through float.TryParse with the
        /// current culture, so a DWord 5 becomes 5f and unparseable text gives the default.
        /// </summary>
        public static float ParseFloat(object? value, float defaultValue)
        {
            if (value == null) return defaultValue;
            if (value is float fVal) return fVal;
            if (float.TryParse(value.ToString(), out float parsed))
            {
                return parsed;
            }
            return defaultValue;
        }

        /// <summary>
        /// Text out of range for ushort, such as "70000" or "-1", fails TryParse and yields the
        /// default.
        /// </summary>
        public static ushort ParseUshort(object? value, ushort defaultValue)
        {
            if (value == null) return defaultValue;
            if (value is ushort usVal) return usVal;
            if (ushort.TryParse(value.ToString(), out ushort parsed))
            {
                return parsed;
            }
            return defaultValue;
        }

        /// <summary>
        /// A QWord comes back boxed as long and is returned directly; a DWord int goes through its
        /// text and is widened without loss.
        /// </summary>
        public static long ParseLong(object? value, long defaultValue)
        {
            if (value == null) return defaultValue;
            if (value is long lVal) return lVal;
            if (long.TryParse(value.ToString(), out long parsed))
            {
                return parsed;
            }
            return defaultValue;
        }

        /// <summary>
        /// Same mapping as the enum branch of ReadValue: only an int or integer text is accepted,
        /// and Enum.ToObject does not check that the number is a defined member.
        /// </summary>
        public static T ParseEnum<T>(object? value, T defaultValue) where T : Enum
        {
            if (value == null) return defaultValue;
            if (value is int intVal) return (T)Enum.ToObject(typeof(T), intVal);
            if (int.TryParse(value.ToString(), out int parsed))
            {
                return (T)Enum.ToObject(typeof(T), parsed);
            }
            return defaultValue;
        }

        public static IPAddress ParseIPAddress(object? value, IPAddress defaultValue)
        {
            // Only a string is parsed; null, a DWord or a string that does not parse gives the
            // default. Any form IPAddress.TryParse accepts is returned, including IPv6 text.
            if (value is string strIp && IPAddress.TryParse(strIp, out var ip))
            {
                return ip;
            }
            return defaultValue;
        }

        #endregion

        #region Registry Key Naming

        /// <summary>
        /// Common registry key names
        /// </summary>
        public static class Keys
        {
            // FourMovements Sets
            public const string Name = "Name";
            /// <summary>
            /// Each constant's text equals its identifier, so these are value names only; which
            /// subkey they are read from is chosen by the caller's subPath or the base path.
            /// </summary>
            public const string Stimulation_Peak_Yaw = "Stimulation_Peak_Yaw";
            public const string Stimulation_Peak_Pitch = "Stimulation_Peak_Pitch";
            public const string Stimulation_Peak_Roll = "Stimulation_Peak_Roll";
            public const string Channel_Sensitivity_Yaw = "Channel_Sensitivity_Yaw";
            public const string Channel_Sensitivity_Pitch = "Channel_Sensitivity_Pitch";
            public const string Channel_Sensitivity_Roll = "Channel_Sensitivity_Roll";
            public const string Channel_Smooth_Yaw = "Channel_Smooth_Yaw";
            public const string Channel_Smooth_Pitch = "Channel_Smooth_Pitch";
            public const string Channel_Smooth_Roll = "Channel_Smooth_Roll";
            public const string Stimulation_Peak_Sync = "Stimulation_Peak_Sync";
            public const string Channel_Sensitivity_Sync = "Channel_Sensitivity_Sync";

            // Hardware
            public const string Residual_Impedance = "Residual_Impedance";
            /// <summary>
            /// As with every constant here, ToDisplayName turns this name into a label, giving
            /// "Impedance Yaw", and ToRegistryKey turns that label back into the same name.
            /// </summary>
            public const string Impedance_Yaw = "Impedance_Yaw";
            public const string Impedance_Pitch = "Impedance_Pitch";
            public const string Impedance_Roll = "Impedance_Roll";

            // Primary Input Source
            public const string Primary_Source = "Primary_Source";

            // Input Signal Configuration
            public const string Signal_Inputs_Type = "Signal_Inputs_Type";
            public const string Signal_Inputs_Source = "Signal_Inputs_Source";
            public const string Signal_Inputs_Start_Message = "Signal_Inputs_Start_Message";
            public const string Signal_Inputs_Stop_Message = "Signal_Inputs_Stop_Message";
            public const string Signal_Inputs_Byte_Position = "Signal_Inputs_Byte_Position";
            public const string Signal_Inputs_Byte_Type = "Signal_Inputs_Byte_Type";

            // Input Down Signal Settings
            public const string Signal_Stim_Type = "Signal_Stim_Type";
            public const string Signal_Stim_Source = "Signal_Stim_Source";
            public const string Signal_Stim_Start_Message = "Signal_Stim_Start_Message";
            public const string Signal_Stim_Stop_Message = "Signal_Stim_Stop_Message";
            public const string Signal_Stim_Byte_Position = "Signal_Stim_Byte_Position";
            public const string Signal_Stim_Byte_Type = "Signal_Stim_Byte_Type";

            // COM Port
            public const string COM_Port = "COM_Port";
            /// <summary>
            /// The _Index suffix is only part of the name; ReadValue&lt;int&gt; or ParseEnum reads
            /// such a value whether it was stored as a DWord or as integer text.
            /// </summary>
            public const string COM_Baud_Rate_Index = "COM_Baud_Rate_Index";
            public const string COM_Data_Bits_Index = "COM_Data_Bits_Index";
            public const string COM_Stop_Bits_Index = "COM_Stop_Bits_Index";
            public const string COM_Parity_Bits_Index = "COM_Parity_Bits_Index";
            public const string COM_XON_XOFF_Enable = "COM_XON_XOFF_Enable";
            public const string COM_DTR_Enable = "COM_DTR_Enable";
            public const string COM_RTS_Enable = "COM_RTS_Enable";
            public const string New_Line_Ending = "New_Line_Ending";
            public const string Carriage_Return = "Carriage_Return";

            // COM Push Commands
            public const string COM_Start_Stop_Send = "COM_Start_Stop_Send";
            public const string COM_Start_Message = "COM_Start_Message";
            public const string COM_Stop_Message = "COM_Stop_Message";

            // TXT Push
            public const string TXT_Path = "TXT_Path";
            public const string TXT_Interval_Period = "TXT_Interval_Period";
            public const string TXT_Auto_Restart = "TXT_Auto_Restart";
            public const string TXT_Load_With_GC_Enable = "TXT_Load_With_GC_Enable";

            // UDP Port
            public const string UDP_Listen_Port = "UDP_Listen_Port";
            public const string UDP_Address = "UDP_Address";
            public const string UDP_Startstop_Send = "UDP_Startstop_Send";
            public const string UDP_Start_Message = "UDP_Start_Message";
            public const string UDP_Stop_Message = "UDP_Stop_Message";
            public const string UDP_Format = "UDP_Format";
            public const string UDP_Ownship_Entity_Id = "UDP_Ownship_Entity_Id";

            // AircraftTab
            public const string Aircraft_Include_COM = "Aircraft_Include_COM";
            public const string Aircraft_Include_UDP = "Aircraft_Include_UDP";
            public const string Aircraft_Include_TXT = "Aircraft_Include_TXT";
            public const string Aircraft_Include_GC1 = "Aircraft_Include_GC1";
            public const string Aircraft_Include_GC2 = "Aircraft_Include_GC2";
            public const string Aircraft_Include_SDK = "Aircraft_Include_SDK";
            public const string Aircraft_Include_Manual = "Aircraft_Include_Manual";
            public const string Aircraft_SDK_Type = "Aircraft_SDK_Type";
            public const string Aircraft_Type = "Aircraft_Type";

            // Aircraft Value Structure
            public const string Aircraft_Line_Delimiter_Index = "Aircraft_Line_Delimiter_Index";
            public const string Aircraft_Value_Delimiter_Index = "Aircraft_Value_Delimiter_Index";

            // Aircraft Timecode
            public const string Aircraft_Value_Include_Time_Hours = "Aircraft_Value_Include_Time_Hours";
            public const string Aircraft_Value_Include_Time_Minutes = "Aircraft_Value_Include_Time_Minutes";
            public const string Aircraft_Value_Include_Time_Seconds = "Aircraft_Value_Include_Time_Seconds";
            public const string Aircraft_Value_Include_Time_Milliseconds = "Aircraft_Value_Include_Time_Milliseconds";
            public const string Aircraft_Value_Time_Separator_Index = "Aircraft_Value_Time_Separator_Index";
            public const string Aircraft_Value_Millis_Separator_Index = "Aircraft_Value_Millis_Separator_Index";
            public const string Aircraft_Value_Timecode_Type = "Aircraft_Value_Timecode_Type";
            public const string Aircraft_Value_Timecode_Position_Start = "Aircraft_Value_Timecode_Position_Start";
            public const string Aircraft_Value_Timecode_Position_End = "Aircraft_Value_Timecode_Position_End";

            // Aircraft Frame
            public const string Aircraft_Value_Frame_Addition_Index = "Aircraft_Value_Frame_Addition_Index";
            public const string Aircraft_Value_Frame_Separator_Index = "Aircraft_Value_Frame_Separator_Index";
            public const string Aircraft_Value_Frame_Position_Start = "Aircraft_Value_Frame_Position_Start";
            public const string Aircraft_Value_Frame_Position_End = "Aircraft_Value_Frame_Position_End";

            // Aircraft Response
            public const string Aircraft_Value_Response_Type_Index = "Aircraft_Value_Response_Type_Index";
            public const string Aircraft_Value_Response_Type_Byte = "Aircraft_Value_Response_Type_Byte";
            public const string Aircraft_Value_Response_Message = "Aircraft_Value_Response_Message";
            public const string Aircraft_Value_Response_Message_SOM = "Aircraft_Value_Response_Message_SOM";
            public const string Aircraft_Value_Response_Message_EOM = "Aircraft_Value_Response_Message_EOM";

            // Aircraft Orientation
            public const string Aircraft_Unit_Index = "Aircraft_Unit_Index";
            public const string Aircraft_Axis_Orient_Right_Pos_Yaw = "Aircraft_Axis_Orient_Right_Pos_Yaw";
            public const string Aircraft_Axis_Orient_Up_Pos_Pitch = "Aircraft_Axis_Orient_Up_Pos_Pitch";
            public const string Aircraft_Axis_Orient_Right_Pos_Roll = "Aircraft_Axis_Orient_Right_Pos_Roll";

            // Aircraft Yaw
            public const string Aircraft_Axis_Order_Index_Yaw = "Aircraft_Axis_Order_Index_Yaw";
            public const string Aircraft_Byte_Position_Yaw = "Aircraft_Byte_Position_Yaw";
            public const string Aircraft_Byte_Type_Yaw = "Aircraft_Byte_Type_Yaw";

            // Aircraft Pitch
            public const string Aircraft_Axis_Order_Index_Pitch = "Aircraft_Axis_Order_Index_Pitch";
            public const string Aircraft_Byte_Position_Pitch = "Aircraft_Byte_Position_Pitch";
            public const string Aircraft_Byte_Type_Pitch = "Aircraft_Byte_Type_Pitch";

            // Aircraft Roll
            public const string Aircraft_Axis_Order_Index_Roll = "Aircraft_Axis_Order_Index_Roll";
            public const string Aircraft_Byte_Position_Roll = "Aircraft_Byte_Position_Roll";
            public const string Aircraft_Byte_Type_Roll = "Aircraft_Byte_Type_Roll";

            // Aircraft Intervals
            public const string Aircraft_Value_Min_Yaw = "Aircraft_Value_Min_Yaw";
            public const string Aircraft_Value_Min_Pitch = "Aircraft_Value_Min_Pitch";
            public const string Aircraft_Value_Min_Roll = "Aircraft_Value_Min_Roll";
            public const string Aircraft_Value_Max_Yaw = "Aircraft_Value_Max_Yaw";
            public const string Aircraft_Value_Max_Pitch = "Aircraft_Value_Max_Pitch";
            public const string Aircraft_Value_Max_Roll = "Aircraft_Value_Max_Roll";

            // Aircraft Bytes
            public const string Aircraft_Little_Endian = "Aircraft_Little_Endian";
            public const string Aircraft_Kinematic_State_Index = "Aircraft_Kinematic_State_Index";
            public const string Aircraft_Kinematic_Half_Yaw = "Aircraft_Kinematic_Half_Yaw";
            public const string Aircraft_Kinematic_Half_Pitch = "Aircraft_Kinematic_Half_Pitch";
            public const string Aircraft_Kinematic_Half_Roll = "Aircraft_Kinematic_Half_Roll";
            public const string Aircraft_Rotation_Order = "Aircraft_Rotation_Order";
            public const string Aircraft_Global_Reference = "Aircraft_Global_Reference";

            // Head Tracking
            public const string Head_Auto_Connect = "Head_Auto_Connect";
            public const string Head_Include_COM = "Head_Include_COM";
            public const string Head_Include_UDP = "Head_Include_UDP";
            public const string Head_Include_TXT = "Head_Include_TXT";
            public const string Head_Include_GC1 = "Head_Include_GC1";
            public const string Head_Include_GC2 = "Head_Include_GC2";
            public const string Head_Include_OpenXR = "Head_Include_OpenXR";
            public const string Head_Include_Manual = "Head_Include_Manual";
            public const string Head_Input_Type = "Head_Input_Type";
            public const string Head_Line_Delim_Index = "Head_Line_Delim_Index";
            public const string Head_Val_Delim_Index = "Head_Val_Delim_Index";
            public const string Head_Unit_Index = "Head_Unit_Index";
            public const string Head_Axis_Orient_Right_Pos_Yaw = "Head_Axis_Orient_Right_Pos_Yaw";
            public const string Head_Axis_Orient_Up_Pos_Pitch = "Head_Axis_Orient_Up_Pos_Pitch";
            public const string Head_Axis_Orient_Right_Pos_Roll = "Head_Axis_Orient_Right_Pos_Roll";

            // Head Yaw
            public const string Head_Axis_Order_Index_Yaw = "Head_Axis_Order_Index_Yaw";
            public const string Head_Byte_Position_Yaw = "Head_Byte_Position_Yaw";
            public const string Head_Byte_Type_Yaw = "Head_Byte_Type_Yaw";

            // Head Pitch
            public const string Head_Axis_Order_Index_Pitch = "Head_Axis_Order_Index_Pitch";
            public const string Head_Byte_Position_Pitch = "Head_Byte_Position_Pitch";
            public const string Head_Byte_Type_Pitch = "Head_Byte_Type_Pitch";

            // Head Roll
            public const string Head_Axis_Order_Index_Roll = "Head_Axis_Order_Index_Roll";
            public const string Head_Byte_Position_Roll = "Head_Byte_Position_Roll";
            public const string Head_Byte_Type_Roll = "Head_Byte_Type_Roll";

            // Head Limits
            public const string Head_Value_Limit_Pos_Yaw = "Head_Value_Limit_Pos_Yaw";
            public const string Head_Value_Limit_Pos_Pitch = "Head_Value_Limit_Pos_Pitch";
            public const string Head_Value_Limit_Pos_Roll = "Head_Value_Limit_Pos_Roll";
            public const string Head_Value_Half_Yaw = "Head_Value_Half_Yaw";
            public const string Head_Value_Half_Pitch = "Head_Value_Half_Pitch";
            public const string Head_Value_Half_Roll = "Head_Value_Half_Roll";
            public const string Head_Rotation_Order = "Head_Rotation_Order";
            public const string Head_Little_Endian = "Head_Little_Endian";

            // Head Thresholds
            public const string DataCheck_Enable = "DataCheck_Enable";
            public const string DataCheck_Threshold = "DataCheck_Threshold";

            // Game Controller
            public const string Game_Controller_Name = "Game_Controller_Name";
            public const string Game_Controller_Enabled = "Game_Controller_Enabled";
            public const string Game_Controller_Product_ID = "Game_Controller_Product_ID";
            public const string Game_Controller_Vendor_ID = "Game_Controller_Vendor_ID";
            public const string Game_Controller_Axis_Yaw = "Game_Controller_Axis_Yaw";
            public const string Game_Controller_Axis_Pitch = "Game_Controller_Axis_Pitch";
            public const string Game_Controller_Axis_Roll = "Game_Controller_Axis_Roll";
            public const string Game_Controller_Disregards = "Game_Controller_Disregards";
            public const string Game_Controller_Enable = "Game_Controller_Enable";
            public const string Game_Controller_Start = "Game_Controller_Start";
            public const string Game_Controller_Calibration_Start = "Game_Controller_Calibration_Start";
            public const string Game_Controller_Calibration_Select = "Game_Controller_Calibration_Select";
            public const string Game_Controller_Calibration_Back = "Game_Controller_Calibration_Back";

            // Game Controller Adjustments
            public const string Game_Controller_Adjust_Stim_Pos_Yaw = "Game_Controller_Adjust_Stim_Pos_Yaw";
            public const string Game_Controller_Adjust_Stim_Neg_Yaw = "Game_Controller_Adjust_Stim_Neg_Yaw";
            public const string Game_Controller_Adjust_Stim_Pos_Pitch = "Game_Controller_Adjust_Stim_Pos_Pitch";
            public const string Game_Controller_Adjust_Stim_Neg_Pitch = "Game_Controller_Adjust_Stim_Neg_Pitch";
            public const string Game_Controller_Adjust_Stim_Pos_Roll = "Game_Controller_Adjust_Stim_Pos_Roll";
            public const string Game_Controller_Adjust_Stim_Neg_Roll = "Game_Controller_Adjust_Stim_Neg_Roll";
            public const string Game_Controller_Sync_Stim = "Game_Controller_Sync_Stim";

            public const string Game_Controller_Adjust_Sens_Pos_Yaw = "Game_Controller_Adjust_Sens_Pos_Yaw";
            public const string Game_Controller_Adjust_Sens_Neg_Yaw = "Game_Controller_Adjust_Sens_Neg_Yaw";
            public const string Game_Controller_Adjust_Sens_Pos_Pitch = "Game_Controller_Adjust_Sens_Pos_Pitch";
            public const string Game_Controller_Adjust_Sens_Neg_Pitch = "Game_Controller_Adjust_Sens_Neg_Pitch";
            public const string Game_Controller_Adjust_Sens_Pos_Roll = "Game_Controller_Adjust_Sens_Pos_Roll";
            public const string Game_Controller_Adjust_Sens_Neg_Roll = "Game_Controller_Adjust_Sens_Neg_Roll";
            public const string Game_Controller_Sync_Sens = "Game_Controller_Sync_Sens";

            public const string Game_Controller_Adjust_Smooth_Pos_Yaw = "Game_Controller_Adjust_Smooth_Pos_Yaw";
            public const string Game_Controller_Adjust_Smooth_Neg_Yaw = "Game_Controller_Adjust_Smooth_Neg_Yaw";
            public const string Game_Controller_Adjust_Smooth_Pos_Pitch = "Game_Controller_Adjust_Smooth_Pos_Pitch";
            public const string Game_Controller_Adjust_Smooth_Neg_Pitch = "Game_Controller_Adjust_Smooth_Neg_Pitch";
            public const string Game_Controller_Adjust_Smooth_Pos_Roll = "Game_Controller_Adjust_Smooth_Pos_Roll";
            public const string Game_Controller_Adjust_Smooth_Neg_Roll = "Game_Controller_Adjust_Smooth_Neg_Roll";
            public const string Game_Controller_Sync_Smooth = "Game_Controller_Sync_Smooth";

            public const string Game_Controller_Reset_User = "Game_Controller_Reset_User";
            public const string Game_Controller_Override = "Game_Controller_Override";
            public const string Game_Controller_Add = "Game_Controller_Add";
            public const string Game_Controller_Reset_HMD = "Game_Controller_Reset_HMD";
            public const string Game_Controller_Set_Init_Vel = "Game_Controller_Set_Init_Vel";
            public const string Game_Controller_Disorient = "Game_Controller_Disorient";
            public const string Game_Controller_DataLog = "Game_Controller_DataLog";

            // Game Controller Buttons
            public const string Game_Controller_SDK_Enable = "Game_Controller_SDK_Enable";
            public const string Game_Controller_VR_Enable = "Game_Controller_VR_Enable";
            public const string Game_Controller_COM_Open = "Game_Controller_COM_Open";
            public const string Game_Controller_UDP_Open = "Game_Controller_UDP_Open";
            public const string Game_Controller_TXT_Start = "Game_Controller_TXT_Start";
            public const string Game_Controller_Reset_Txt = "Game_Controller_Reset_Txt";

            // ChannelSplitter
            public const string Channel_Weight_Yaw = "Channel_Weight_Yaw";
            public const string Channel_Weight_Pitch = "Channel_Weight_Pitch";
            public const string Channel_Weight_Roll = "Channel_Weight_Roll";
            public const string Channel_Hop_Type = "Channel_Hop_Type";
            public const string Phantom_Type_Yaw = "Phantom_Type_Yaw";
            public const string Single_Channel_Threshold = "Single_Channel_Threshold";
            public const string Residual_Threshold = "Residual_Threshold";

            // Electrode States
            public const string Electrode_1_Active = "Electrode_1_Active";
            public const string Electrode_2_Active = "Electrode_2_Active";
            public const string Electrode_3_Active = "Electrode_3_Active";
            public const string Electrode_4_Active = "Electrode_4_Active";
            public const string Path_Left_Pitch = "Path_Left_Pitch";
            public const string Path_Right_Pitch = "Path_Right_Pitch";
            public const string Path_Left_Roll = "Path_Left_Roll";
            public const string Path_Right_Roll = "Path_Right_Roll";

            // Stimulation Settings
            public const string Number_of_Phases = "Number_of_Phases";
            public const string Microcontroller_Clock_Speed = "Microcontroller_Clock_Speed";
            public const string Multi_Stim_Speed = "Multi_Stim_Speed";

            // Save Options
            public const string Save_To_Registry = "Save_To_Registry";
            public const string Save_Location = "Save_Location";

            // Stimulation Graphics
            public const string Graphics_Interval_Period = "Graphics_Interval_Period";
            public const string Graphics_Chart_Length = "Graphics_Chart_Length";
            public const string Graphics_Chart_Window = "Graphics_Chart_Window";
            public const string Graphics_Plane_3D = "Graphics_Plane_3D";
            public const string Graphics_Head_3D = "Graphics_Head_3D";
            public const string Graphics_Show_Arrows = "Graphics_Show_Arrows";
            public const string Graphics_Show_Electrode_Values = "Graphics_Show_Electrode_Values";
            public const string Graphics_Show_Current_Values = "Graphics_Show_Current_Values";
            public const string Graphics_Change_Size = "Graphics_Change_Size";

            // StimulationOutput Additional
            public const string Stimulation_Frequency = "Stimulation_Frequency";
            public const string Stimulation_Onset_Rate_Sensation = "Stimulation_Onset_Rate_Sensation";
            public const string Stimulation_Onset_Rate_Hardware = "Stimulation_Onset_Rate_Hardware";
            public const string Stimulation_Settings_Current_Minimum = "Stimulation_Settings_Current_Minimum";
            public const string Stimulation_Settings_Current_Maximum = "Stimulation_Settings_Current_Maximum";
            public const string Trackbar_Divisions_Peak_Stimulation = "Trackbar_Divisions_Peak_Stimulation";
            public const string Trackbar_Divisions_Channel_Sensitivity = "Trackbar_Divisions_Channel_Sensitivity";
            public const string Trackbar_Divisions_Angular_Acceleration = "Trackbar_Divisions_Angular_Acceleration";
            public const string Trackbar_Divisions_Head_Position = "Trackbar_Divisions_Head_Position";

            // FourMovements Additional
            public const string Applied_Kinematic_State = "Applied_Kinematic_State";
            public const string Include_Disorientation_Yaw = "Include_Disorientation_Yaw";
            public const string Include_Disorientation_Pitch = "Include_Disorientation_Pitch";
            public const string Include_Disorientation_Roll = "Include_Disorientation_Roll";
            public const string Sensitivity_Model_Type = "Sensitivity_Model_Type";

            // DataLog
            public const string Log_Data = "Log_Data";
            public const string File_Path = "File_Path";
            public const string Ask_For_Name = "Ask_For_Name";
            public const string Include_Time = "Include_Time";
            public const string Include_Input_Profile = "Include_Input_Profile";
            public const string Include_Hardware_Settings = "Include_Hardware_Settings";
            public const string Include_Hardware_Profile = "Include_Hardware_Profile";
            public const string Include_User_Profile = "Include_User_Profile";
            public const string Include_Input_Source = "Include_Input_Source";
            public const string Include_Raw_Data = "Include_Raw_Data";
            public const string Include_Angular_Velocities_Percents_Yaw = "Include_Angular_Velocities_Percents_Yaw";
            public const string Include_Angular_Velocities_Percents_Pitch = "Include_Angular_Velocities_Percents_Pitch";
            public const string Include_Angular_Velocities_Percents_Roll = "Include_Angular_Velocities_Percents_Roll";
            public const string Include_Head_Orientation_Degrees_Yaw = "Include_Head_Orientation_Degrees_Yaw";
            public const string Include_Head_Orientation_Degrees_Pitch = "Include_Head_Orientation_Degrees_Pitch";
            public const string Include_Head_Orientation_Degrees_Roll = "Include_Head_Orientation_Degrees_Roll";
            public const string Include_Perceived_Velocities_Percents_Yaw = "Include_Perceived_Velocities_Percents_Yaw";
            public const string Include_Perceived_Velocities_Percents_Pitch = "Include_Perceived_Velocities_Percents_Pitch";
            public const string Include_Perceived_Velocities_Percents_Roll = "Include_Perceived_Velocities_Percents_Roll";
            public const string Include_Currents_Yaw = "Include_Currents_Yaw";
            public const string Include_Currents_Pitch = "Include_Currents_Pitch";
            public const string Include_Currents_Roll = "Include_Currents_Roll";
            public const string Include_Electrode_One = "Include_Electrode_One";
            public const string Include_Electrode_Two = "Include_Electrode_Two";
            public const string Include_Electrode_Three = "Include_Electrode_Three";
            public const string Include_Electrode_Four = "Include_Electrode_Four";
            public const string Include_Stim_Commands = "Include_Stim_Commands";
            public const string Last_Accessed = "Last_Accessed";

            // TDUModel
            public const string Model_Path = "Model_Path";
            public const string Model_Position_CoM_Yaw = "Model_Position_CoM_Yaw";
            public const string Model_Position_Window_Yaw = "Model_Position_Window_Yaw";
            public const string Model_Position_CoM_Pitch = "Model_Position_CoM_Pitch";
            public const string Model_Position_Window_Pitch = "Model_Position_Window_Pitch";
            public const string Model_Position_CoM_Roll = "Model_Position_CoM_Roll";
            public const string Model_Position_Window_Roll = "Model_Position_Window_Roll";
            public const string Model_Orientation_Window_Yaw = "Model_Orientation_Window_Yaw";
            public const string Model_Orientation_Window_Pitch = "Model_Orientation_Window_Pitch";
            public const string Model_Orientation_Window_Roll = "Model_Orientation_Window_Roll";
            public const string Model_Orientation_CoM_Yaw = "Model_Orientation_CoM_Yaw";
            public const string Model_Orientation_CoM_Pitch = "Model_Orientation_CoM_Pitch";
            public const string Model_Orientation_CoM_Roll = "Model_Orientation_CoM_Roll";
            public const string Model_Scale = "Model_Scale";
            public const string Model_Zoom = "Model_Zoom";
            public const string Model_ShowAxis = "Model_ShowAxis";
            public const string Model_Light_X = "Model_Light_X";
            public const string Model_Light_Y = "Model_Light_Y";
            public const string Model_Light_Z = "Model_Light_Z";
            public const string Model_Light_Ambient = "Model_Light_Ambient";
            public const string Model_Light_Diffuse = "Model_Light_Diffuse";
            public const string Model_Light_Specular = "Model_Light_Specular";

            /// <summary>
            /// These names sit in the same class as the settings names; nothing here ties them to a
            /// separate subkey, so the caller decides where they are stored.
            /// </summary>
            public const string Major = "Major";
            public const string Minor = "Minor";
            public const string Build = "Build";
            public const string Revision = "Revision";
            public const string Current_Version = "Current_Version";
            public const string InstallMode = "InstallMode";
            public const string SoftwareManagerPath = "SoftwareManagerPath";
            public const string LastUpdateCheck = "LastUpdateCheck";
            public const string LastAvailableVersion = "LastAvailableVersion";
            public const string UpdateSnoozeUntil = "UpdateSnoozeUntil";
            public const string UpdateSkipVersion = "UpdateSkipVersion";
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Converts registry key name to display name (replaces underscores with spaces)
        /// </summary>
        public static string ToDisplayName(string registryKey)
        {
            // Null or empty input is returned unchanged; otherwise every underscore becomes a
            // space, so "COM_Baud_Rate_Index" becomes "COM Baud Rate Index".
            if (string.IsNullOrEmpty(registryKey)) return registryKey;
            return registryKey.Replace("_", " ");
        }

        /// <summary>
        /// Converts display name to registry key (replaces spaces with underscores)
        /// </summary>
        public static string ToRegistryKey(string displayName)
        {
            // Inverse of ToDisplayName; because no Keys constant contains a space, the round trip
            // gives back the exact constant.
            if (string.IsNullOrEmpty(displayName)) return displayName;
            return displayName.Replace(" ", "_");
        }

        #endregion
    }
}
