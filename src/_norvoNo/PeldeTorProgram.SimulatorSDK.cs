/*
 * Manages the simulator SDK connection inside the main form, and also the input COM-port controls.
 * One process monitor exists per supported SDK type, and its events drive the status text.
 * SDKCheck finds and validates the managed DLL, and the native DLL when the config requires one,
 * through EnsureValidSDKPath, FindDll and ValidateDlls. It then builds a SimConnectDynamic handler
 * and starts the background polling thread in GetSDKValues. The UI and that thread share
 * isRunning, isSDKConnected, isPaused, simConnectHandler and the two DLL paths, so StopSDK clears
 * the flags first, then joins the thread and disposes the handler. Found or chosen DLL paths are
 * written back through WriteToRegistry so that later lookups try them first.
 */
using Silk.NET.OpenXR;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Registry = System.Configuration.ConfigurationManager;
using WinForms = System.Windows.Forms.Application;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        /// <summary>
        /// Extracts and opens the SDK installation guide for the currently selected SDK type
        /// </summary>
        private void ShowSDKGuideForCurrentType()
        {
            // currentSDKConfig is read once here. A null value means no SDK type has been
            // selected, so the user is told and no guide is extracted.
            var config = currentSDKConfig;

            if (config == null)
            {
                _publicFunctions.CustomMessageBox(false, "No SDK Selected", "Please select an SDK type first.", false,
                    new Button { Text = "OK" });
                return;
            }

            // The guide is picked by currentSDKType, not by the config. Only two enum members have
            // embedded guides; every other type falls to the default message.
            switch (currentSDKType)
            {
                case Input.SDKType.Prepar3D:
                    ExtractAndOpenPdf(Properties.Resources.Prepar3d_SDK_Installation_Guide, "Prepar3D_SDK_Installation_Guide.pdf");
                    break;

                case Input.SDKType.MSFS:
                    // The returned string is compared with the button texts. Cancel, or any other
                    // result, matches neither branch, so no PDF is written.
                    string version = _publicFunctions.CustomMessageBox(false, "MSFS SDK Installation", "Which version do you have?", false,
                            new Button { Text = "2020" }, new Button { Text = "2024" }, new Button { Text = "Cancel" });

                    if (version == "2020")
                        ExtractAndOpenPdf(Properties.Resources.Microsoft_Flight_Simulator_2020_SDK_Installation_Guide, "MSFS_SDK_2020_Installation_Guide.pdf");
                    else if (version == "2024")
                        ExtractAndOpenPdf(Properties.Resources.Microsoft_Flight_Simulator_2024_SDK_Installation_Guide, "MSFS_SDK_2024_Installation_Guide.pdf");

                    break;

                default:
                    _publicFunctions.CustomMessageBox(false, $"{config.DisplayName} SDK", $"No installation guide available for {config.DisplayName}.", false,
                        new Button { Text = "OK" });
                    return;
            }
        }

        /// <summary>
        /// Both monitors are checked and stopped first, and stopping one also tears down the SDK
        /// through StopSDK. The requested monitor therefore starts from a disconnected state. For a
        /// type with no case below, both monitors stay stopped.
        /// </summary>
        private void SwitchSDKMonitor(Input.SDKType sdkType)
        {
            if (msfsMonitor.IsMonitoring)
                StopSDKMonitor(Input.SDKType.MSFS);
            if (p3dMonitor.IsMonitoring)
                StopSDKMonitor(Input.SDKType.Prepar3D);

            switch (sdkType)
            {
                case Input.SDKType.MSFS:
                    StartSDKMonitor(Input.SDKType.MSFS);
                    break;
                case Input.SDKType.Prepar3D:
                    StartSDKMonitor(Input.SDKType.Prepar3D);
                    break;
            }
        }

        /// <summary>
        /// Returns null for any type without a monitor. Every caller in this class guards against
        /// that with a null check or ?..
        /// </summary>
        private ApplicationMonitor GetMonitorForSDK(Input.SDKType sdkType) => sdkType switch
        {
            Input.SDKType.Prepar3D => p3dMonitor,
            Input.SDKType.MSFS => msfsMonitor,
            _ => null
        };

        private void StartSDKMonitor(Input.SDKType sdkType) { GetMonitorForSDK(sdkType)?.Start(); }

        private void StopSDKMonitor(Input.SDKType sdkType)
        {
            // A monitor stop is paired with StopSDK, which unlinks, joins the polling thread and
            // disposes the handler. An unmapped type does nothing at all.
            var monitor = GetMonitorForSDK(sdkType);
            if (monitor != null)
            {
                monitor.Stop();
                StopSDK(sdkType); // Just call the main method
            }
        }

        private void RestartSDKMonitor(Input.SDKType sdkType)
        {
            var config = sdkConfigs[sdkType];
            RequestStatusUpdate(rdbtnInputSDKStatus, $"Status: Restarting {config.DisplayName} connection...", false, StatusColor.Black);
            // The monitor is fetched before StopSDKMonitor so it can be started again afterwards.
            // StopSDK clears both DLL paths, so the next SDKCheck resolves them again through
            // FindDll, which tries the stored registry path first.
            var monitor = GetMonitorForSDK(sdkType);
            StopSDKMonitor(sdkType);
            monitor?.Start();
        }

        private bool SDKCheck(Input.SDKType sdkType)
        {
            // Requests for any type other than the selected one are refused. An already
            // initialized handler returns true at once, so repeated checks don't build a second
            // handler.
            if (sdkType != currentSDKType) return false;

            var config = sdkConfigs[sdkType];

            if (simConnectHandler != null && simConnectHandler.InitializationSuccessful) return true;

            if (!EnsureValidSDKPath(sdkType)) return false;

            try
            {
                // If construction succeeds but InitializationSuccessful is false, the handler
                // stays assigned. The next call then fails the check above and builds a new one.
                simConnectHandler = new SimConnectDynamic(managedDllPath, nativeDllPath, this, sdkReadyEvent,
                    config.NamespaceOptions, config.DisplayName, config.RequiresNativeDll);

                var result = simConnectHandler.InitializationResult;
                RequestStatusUpdate(rdbtnInputSDKStatus, result.StatusMessage, result.StatusEnabled, result.StatusColor);

                if (simConnectHandler.InitializationSuccessful)
                {
                    // A lost connection restarts the monitor for this same type through
                    // OnSDKConnectionLost.
                    simConnectHandler.ConnectionLost += () => OnSDKConnectionLost(sdkType);
                    simConnectHandler.DataReceived += OnSimConnectDataReceived;

                    // The flags must be set before GetSDKValues, because that method returns
                    // without starting the thread when isRunning is false. isSDKConnected must
                    // also be true before ConnectSDK, or it returns early.
                    sdkReadyEvent.Set();
                    isRunning = true;
                    isSDKConnected = true;
                    GetSDKValues(sdkType);

                    // With autoConnectSDK the link is made at once. Otherwise the button is only
                    // enabled, showing "Link", for the user to press.
                    if (autoConnectSDK) ConnectSDK(sdkType, true);
                    else RequestButtonStateUpdate(btnInputSDKEnable, "Link", null, true);

                    return true;
                }
            }
            catch (Exception ex)
            {
                // The handler is dropped on any exception, so the next SDKCheck starts from
                // scratch.
                RequestStatusUpdate(rdbtnInputSDKStatus, $"Status: Failed to initialize SimConnect", false, StatusColor.Red);
                simConnectHandler = null;
            }

            return false;
        }

        private void StopSDK(Input.SDKType sdkType)
        {
            var config = sdkConfigs[sdkType];
            // UI updates are skipped once formClosingEvent is set. ConnectSDK(false) has to run
            // before isSDKConnected is cleared below, because ConnectSDK returns early when
            // isSDKConnected is false.
            if (!formClosingEvent.IsSet)
            {
                ConnectSDK(sdkType, false);
                RequestButtonStateUpdate(btnInputSDKEnable, null, null, false);
                RequestStatusUpdate(rdbtnInputSDKStatus, "Status: Disconnecting...", false, StatusColor.Black);
            }

            // Clearing isRunning ends the polling loop at its next check. Join then waits up to
            // 1000 ms for the loop, which sleeps 20 ms per pass, so the thread normally exits
            // before the handler is disposed.
            isRunning = false;
            isSDKConnected = false;

            if (simThread != null && simThread.IsAlive) simThread.Join(1000);

            if (simConnectHandler != null)
            {
                simConnectHandler.Dispose();
                simConnectHandler = null;
            }

            // Clearing the paths forces EnsureValidSDKPath to look the DLLs up again on the next
            // SDKCheck.
            managedDllPath = null;
            nativeDllPath = null;
        }

        private void ConnectSDK(Input.SDKType sdkType, bool connect, bool? toggle = null)
        {
            var monitor = GetMonitorForSDK(sdkType);
            // The call returns early when the SDK isn't connected at all, or when a connect is
            // asked for while the monitor exists but isn't running. A disconnect goes through
            // whenever isSDKConnected is true.
            if ((monitor != null && !monitor.IsRunning && connect) || !isSDKConnected) return;

            // When toggle is true, the connect argument is ignored and the current link state is
            // flipped. For example, if isSDKLinked is true, the result is unlinked.
            if (toggle == true) connect = !isSDKLinked;
            isSDKLinked = connect;

            RequestProgressBarUpdate(pgrsbarInputSDKEnable, isSDKLinked ? 100 : 0);
            RequestButtonStateUpdate(btnInputSDKEnable, isSDKLinked ? "Unlink" : "Link", null, true);

            // When the headset is off and the HMD profile includes none of com, udp, txtfile, gc1
            // or gc2, the headset checkbox is ticked, whether the SDK was linked or unlinked.
            if (!isHMDEnabled && !currentInputProfile.dataHMD.incl.com && !currentInputProfile.dataHMD.incl.udp &&
                !currentInputProfile.dataHMD.incl.txtfile && !currentInputProfile.dataHMD.incl.gc1 &&
                !currentInputProfile.dataHMD.incl.gc2)
            {
                RequestCheckboxUpdate(ckboxEnableHeadset, true);
            }

            // Game-controller input is stopped while linked and started again when unlinked. One
            // controller passes 1, two controllers pass 3, and any other count leaves controller
            // input untouched.
            if (numOfGameControllers == 1)
                StartStopGCInput(!isSDKLinked, 1, true);
            else if (numOfGameControllers == 2)
                StartStopGCInput(!isSDKLinked, 3, true);
        }

        private void OnSDKConnectionLost(Input.SDKType sdkType)
        {
            // The lost connection is handled by a full monitor stop and start, so StopSDK's
            // teardown runs before the monitor begins watching again.
            var config = sdkConfigs[sdkType];
            RestartSDKMonitor(sdkType);
        }

        private void GetSDKValues(Input.SDKType sdkType)
        {
            if (!isRunning) return;

            var config = sdkConfigs[sdkType];
            // noDataCount and sdkPaused are captured by the thread lambda, so only the polling
            // thread changes them after it starts.
            int noDataCount = 0;
            bool sdkPaused = false;

            simThread = new Thread(() =>
            {
                SimConnectDynamic.AircraftOrientationData lastPosition = default;

                while (isRunning)
                {
                    try
                    {
                        // When no message can be received, the loop ends while isRunning may still
                        // be true. The link flags are not changed here.
                        if (!simConnectHandler.TryReceiveSimConnectMessage()) break;

                        var currentPosition = simConnectHandler.lastValidPosition;
                        // A change needs more than 0.0001 on at least one axis. For example, pitch
                        // 10.00005 against 10.0, with roll and yaw equal, counts as unchanged. The
                        // first pass compares against default zero values.
                        bool hasChanged = Math.Abs(currentPosition.Pitch - lastPosition.Pitch) > 0.0001 ||
                                        Math.Abs(currentPosition.Roll - lastPosition.Roll) > 0.0001 ||
                                        Math.Abs(currentPosition.Yaw - lastPosition.Yaw) > 0.0001;

                        if (hasChanged)
                        {
                            // Orientation data that changes again after a pause clears isPaused
                            // and resets the status once, using the local sdkPaused guard.
                            if (sdkPaused)
                            {
                                isPaused = false;
                                UpdateCurrentInputStatus(false);
                                sdkPaused = false;
                            }
                            noDataCount = 0;
                            lastPosition = currentPosition;
                        }
                        else if (++noDataCount == currentInputProfile.dataCheck.threshold && !sdkPaused)
                        {
                            isPaused = true;
                            sdkPaused = true;
                            angAccelInput.average = new ThreeAxis(0);
                            UpdateCurrentInputStatus(true);
                            RequestAngAccelTrackbarsUpdate(new ThreeAxis(0));
                        }

                        // The 20 ms sleep caps polling at about 50 passes per second, plus the
                        // time taken to receive messages.
                        Thread.Sleep(20);
                    }
                    catch (Exception ex) { break; }
                }
            })
            { IsBackground = true };
            // IsBackground lets the process exit even if this loop is still running.
            simThread.Start();
        }

        private bool EnsureValidSDKPath(Input.SDKType sdkType)
        {
            var config = sdkConfigs[sdkType];

            // The native DLL is searched for first, and only when the config requires it. The
            // managed DLL comes next, and ValidateDlls runs only once both paths are set, because
            // it reads both fields.
            if (config.RequiresNativeDll && !FindNativeDll(config))
            {
                RequestStatusUpdate(rdbtnInputSDKStatus, "Status: Native DLL not found", false, StatusColor.Red);
                return false;
            }

            if (!FindManagedDll(config))
            {
                RequestStatusUpdate(rdbtnInputSDKStatus, "Status: Managed DLL not found", false, StatusColor.Red);
                return false;
            }

            var validationResult = ValidateDlls(config);
            if (!validationResult.Success)
            {
                RequestStatusUpdate(rdbtnInputSDKStatus, validationResult.ErrorMessage, false, validationResult.StatusColor);
                return false;
            }

            return true;
        }

        private bool FindManagedDll(SDKConfig config)
        {
            return FindDll(ref managedDllPath, config.ManagedDllNames, config.ManagedRegistryKey,
                          config.RelativePathsManaged, config, isNative: false);
        }

        private bool FindNativeDll(SDKConfig config)
        {
            return FindDll(ref nativeDllPath, new string[] { config.NativeDllName }, config.NativeRegistryKey,
                          config.RelativePathsNative, config, isNative: true);
        }

        /// <summary>
        /// Search order: the stored registry path, if the file exists and its architecture matches;
        /// then SDK folders found by prefix under each base directory; then the fixed install
        /// folders; and for native DLLs, the system directory. The first hit wins, is assigned
        /// through ref, and is written back to the registry key. A directory listed in
        /// primaryDrives that does not exist is skipped.
        /// </summary>
        private bool FindDll(ref string dllPath, string[] dllNames, string registryKey, string[] searchPaths, SDKConfig config, bool isNative)
        {
            string registryPath = _publicFunctions.ReadFromRegistry<string>(registryKey);
            if (!string.IsNullOrEmpty(registryPath) && File.Exists(registryPath) &&
                (isNative ? IsNativeArchitectureMatch(registryPath) : IsCorrectArchitecture(registryPath)))
            {
                dllPath = registryPath;
                return true;
            }

            // Simpler approach - directly check common locations
            string[] primaryDrives = { "C:\\", "C:\\Program Files\\Lockheed Martin\\",
                        Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                        Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) };

            foreach (string drive in primaryDrives)
            {
                if (!Directory.Exists(drive)) continue;

                foreach (string folderName in config.SDKFolderNames)
                {
                    // folderName + "*" matches any top-level directory starting with that name.
                    // For example, "Foo SDK" matches both "Foo SDK" and "Foo SDK v5".
                    foreach (string sdkDir in Directory.GetDirectories(drive, folderName + "*", SearchOption.TopDirectoryOnly))
                    {
                        foreach (string searchPath in searchPaths)
                        {
                            string fullPath = Path.Combine(sdkDir, searchPath);
                            if (Directory.Exists(fullPath))
                            {
                                foreach (string dllName in dllNames)
                                {
                                    string candidatePath = Path.Combine(fullPath, dllName);
                                    if (File.Exists(candidatePath))
                                    {
                                        dllPath = candidatePath;
                                        _publicFunctions.WriteToRegistry<string>(candidatePath, registryKey);
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Try installation directories
            if (config.InstallFolderNames != null)
            {
                // Install folders are exact names joined to each base directory, with no wildcard.
                // A null InstallFolderNames list skips this stage.
                foreach (string drive in primaryDrives)
                {
                    foreach (string installFolderName in config.InstallFolderNames)
                    {
                        string installPath = Path.Combine(drive, installFolderName);
                        if (Directory.Exists(installPath))
                        {
                            foreach (string searchPath in searchPaths)
                            {
                                string fullPath = Path.Combine(installPath, searchPath);
                                if (Directory.Exists(fullPath))
                                {
                                    foreach (string dllName in dllNames)
                                    {
                                        string candidatePath = Path.Combine(fullPath, dllName);
                                        if (File.Exists(candidatePath))
                                        {
                                            dllPath = candidatePath;
                                            _publicFunctions.WriteToRegistry<string>(candidatePath, registryKey);
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // System32 check for native DLLs
            if (isNative)
            {
                // The system folder is the last resort and applies to native DLLs only.
                string system32Path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), config.NativeDllName);
                if (File.Exists(system32Path))
                {
                    dllPath = system32Path;
                    _publicFunctions.WriteToRegistry<string>(system32Path, registryKey);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The name is valid when it starts with the expected base name and ends in .dll, ignoring
        /// case. For example, "Foo_v2.dll" against "Foo.dll" gives base "Foo_v2", which starts with
        /// "Foo", so the result is true.
        /// </summary>
        private bool IsValidDllName(string actualFileName, string expectedBaseName)
        {
            string actualBase = Path.GetFileNameWithoutExtension(actualFileName);
            string expectedBase = Path.GetFileNameWithoutExtension(expectedBaseName);
            bool startsWithExpected = actualBase.StartsWith(expectedBase, StringComparison.OrdinalIgnoreCase);
            bool endsWithDll = actualFileName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase);
            return startsWithExpected && endsWithDll;
        }

        private bool PromptForDll(bool isNative, SDKConfig config)
        {
            // The method marshals itself onto the UI thread with Invoke and returns that call's
            // result, because it shows dialogs.
            if (InvokeRequired)
            {
                return (bool)Invoke(new Func<bool>(() => PromptForDll(isNative, config)));
            }

            StopSDKMonitor(currentSDKType);

            var pathToUse = isNative ? nativeDllPath : managedDllPath;
            var expectedDllName = isNative ? config.NativeDllName : config.ManagedDllNames[0];
            var dllTypeName = isNative ? "Native" : "Managed";
            var registryKey = isNative ? config.NativeRegistryKey : config.ManagedRegistryKey;
            // When the current path exists, the "not found" prompt is skipped and the file dialog
            // opens straight in that file's folder.
            bool pathExists = !string.IsNullOrEmpty(pathToUse) && File.Exists(pathToUse);

            if (!pathExists)
            {
                string sdkFolderNames = string.Join(" or ", config.SDKFolderNames);
                string expectedFileName = isNative ? expectedDllName : string.Join(" or ", config.ManagedDllNames);

                string message = isNative
                    ? $"Cannot locate {expectedDllName} (native)\n\nThis file is typically found in:\n{sdkFolderNames}\\SimConnect SDK\\lib\\"
                    : $"Cannot locate {expectedFileName} (managed)\n\nThis file is typically found in:\n{sdkFolderNames}\\SimConnect SDK\\lib\\managed\\";

                var result = _publicFunctions.CustomMessageBox(false, $"{dllTypeName} DLL Not Found", message, false,
                    new Button { Text = "Locate DLL" }, new Button { Text = "Cancel" });

                // Declining the prompt returns false without opening the file dialog.
                if (result != "Locate DLL") return false;
            }

            string dllFilter;
            if (isNative)
            {
                // The filter uses description|pattern pairs. The managed names are joined with ';'
                // so a single entry lists every accepted file name.
                dllFilter = $"{dllTypeName} SimConnect DLL ({expectedDllName})|{expectedDllName}|All files (*.*)|*.*";
            }
            else
            {
                string allManagedDlls = string.Join(";", config.ManagedDllNames);
                string displayNames = string.Join(", ", config.ManagedDllNames);
                dllFilter = $"{dllTypeName} SimConnect DLL ({displayNames})|{allManagedDlls}|All files (*.*)|*.*";
            }

            using (var dialog = new OpenFileDialog
            {
                Title = $"Locate {expectedDllName}",
                Filter = dllFilter,
                Multiselect = false,
                CheckFileExists = true,
                InitialDirectory = GetInitialDirectory(pathToUse, pathExists, config)
            })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string selectedPath = dialog.FileName;
                    string selectedName = Path.GetFileName(selectedPath);

                    // Validate based on type
                    bool isValid;
                    if (isNative)
                    {
                        // The file name must match exactly, ignoring case, unlike the prefix rule
                        // in IsValidDllName. A renamed copy is rejected with a message.
                        isValid = selectedName.Equals(expectedDllName, StringComparison.OrdinalIgnoreCase);
                    }
                    else
                    {
                        // Check if the selected file matches any of the expected managed DLLs
                        isValid = config.ManagedDllNames.Any(name =>
                            selectedName.Equals(name, StringComparison.OrdinalIgnoreCase));
                    }

                    if (!isValid)
                    {
                        string expectedNameForMessage = isNative ? expectedDllName : string.Join(" or ", config.ManagedDllNames);
                        _publicFunctions.CustomMessageBox(false, "Invalid File",
                            $"Selected file must be named: {expectedNameForMessage}\nYou selected: {selectedName}", false,
                            new Button { Text = "OK" });
                        return false;
                    }

                    if (isNative)
                        nativeDllPath = selectedPath;
                    else
                        managedDllPath = selectedPath;

                    // The chosen path is stored under the same key FindDll reads first, so the
                    // next lookup uses it, provided its architecture matches.
                    _publicFunctions.WriteToRegistry<string>(selectedPath, registryKey);
                    return true;
                }
            }
            return false;
        }

        private string GetInitialDirectory(string currentPath, bool pathExists, SDKConfig config)
        {
            // Fallback chain: the file's folder; then the parent of its folder; then C:\ joined
            // with the first existing SDK folder name; then C:\. For example, "C:\A\B\x.dll" with
            // pathExists false gives "C:\A".
            if (pathExists && Directory.Exists(Path.GetDirectoryName(currentPath)))
            {
                return Path.GetDirectoryName(currentPath);
            }

            if (!string.IsNullOrEmpty(currentPath))
            {
                var grandParent = Directory.GetParent(Path.GetDirectoryName(currentPath))?.FullName;
                if (!string.IsNullOrEmpty(grandParent))
                    return grandParent;
            }

            foreach (string folderName in config.SDKFolderNames)
            {
                string standardPath = $"C:\\{folderName}";
                if (FolderExists(standardPath))
                    return standardPath;
            }

            return "C:\\";
        }

        private bool IsCorrectArchitecture(string dllPath)
        {
            try
            {
                // GetAssemblyName reads the assembly metadata without loading the assembly. Any
                // read failure, such as a native DLL with no managed metadata, lands in the catch
                // and returns false.
                var assemblyName = AssemblyName.GetAssemblyName(dllPath);
                // A 64-bit process accepts only Amd64 or IA64 assemblies, and a 32-bit process
                // accepts everything else. As a result, an MSIL (AnyCPU) assembly matches only a
                // 32-bit process.
                bool isCorrectProcessorArchitecture = Environment.Is64BitProcess == (assemblyName.ProcessorArchitecture == ProcessorArchitecture.Amd64 || assemblyName.ProcessorArchitecture == ProcessorArchitecture.IA64);

                return isCorrectProcessorArchitecture;
            }
            catch
            {
                return false;
            }
        }

        private static bool IsNativeArchitectureMatch(string dllPath)
        {
            try
            {
                using (var reader = new BinaryReader(File.OpenRead(dllPath)))
                {
                    // Per the PE file format, offset 0x3C holds the position of the PE signature.
                    // Adding 4 skips the 4-byte signature and lands on the machine field.
                    reader.BaseStream.Seek(0x3C, SeekOrigin.Begin);
                    int peOffset = reader.ReadInt32();
                    reader.BaseStream.Seek(peOffset + 4, SeekOrigin.Begin);
                    ushort machine = reader.ReadUInt16();
                    // The two machine values are treated as 64-bit and compared with the process
                    // bitness. An unreadable or truncated file returns false through the catch.
                    return Environment.Is64BitProcess == (machine == 0x8664 || machine == 0x0200);
                }
            }
            catch
            {
                return false;
            }
        }

        private bool FolderExists(string path)
        {
            try
            {
                // Null, empty or whitespace paths count as missing, and any exception from the
                // check also returns false.
                if (string.IsNullOrWhiteSpace(path))
                    return false;

                return Directory.Exists(path);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private DllValidationResult ValidateDlls(SDKConfig config)
        {
            try
            {
                // The native directory is set with SetDllDirectory before the managed DLL is
                // loaded, so the native DLL's folder is on the DLL search path when the managed
                // DLL needs it.
                if (config.RequiresNativeDll)
                {
                    if (!File.Exists(nativeDllPath))
                    {
                        string error = $"Native DLL not found: {nativeDllPath}";
                        return new DllValidationResult(false, $"Status: {error}", StatusColor.Red);
                    }

                    string nativeDir = Path.GetDirectoryName(nativeDllPath);
                    if (!SetDllDirectory(nativeDir))
                    {
                        string error = $"Failed to set DLL directory to: {nativeDir}";
                        return new DllValidationResult(false, $"Status: {error}", StatusColor.Red);
                    }
                }

                if (!File.Exists(managedDllPath))
                {
                    string error = $"Managed DLL not found: {managedDllPath}";
                    return new DllValidationResult(false, $"Status: {error}", StatusColor.Red);
                }

                try
                {
                    // LoadFrom loads the managed DLL into the process, so a bad file is caught
                    // here rather than when the handler is built. The exception message goes into
                    // the status text.
                    Assembly.LoadFrom(managedDllPath);
                }
                catch (Exception ex)
                {
                    string error = $"Failed to load managed DLL: {ex.Message}";
                    return new DllValidationResult(false, $"Status: {error}", StatusColor.Red);
                }

                return new DllValidationResult(true, $"Status: {config.DisplayName} DLLs validated", StatusColor.Green);
            }
            catch (Exception ex)
            {
                string error = $"Validation error: {ex.Message}";
                return new DllValidationResult(false, $"Status: {error}", StatusColor.Red);
            }
        }

        /// <summary>
        /// The PDF is written into the data-log folder, or the user's Downloads folder if that
        /// folder doesn't exist, and any existing file with the same name is overwritten. The
        /// success box is shown before the shell opens the file, and any failure, including in the
        /// shell launch, goes to the error box.
        /// </summary>
        private void ExtractAndOpenPdf(byte[] pdfData, string fileName)
        { try { if (pdfData == null) { _publicFunctions.CustomMessageBox(false, "Error", "PDF resource not found in application.", false, new Button { Text = "OK" }); return; } string savePath = currentDataLog?.filePath ?? Defaults.defaultDataLog.filePath; if (!Directory.Exists(savePath)) { savePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads"); } string fullPath = Path.Combine(savePath, fileName); File.WriteAllBytes(fullPath, pdfData); _publicFunctions.CustomMessageBox(false, "Success", $"PDF saved successfully to:\n{fullPath}", false, new Button { Text = "OK" }); Process.Start(new ProcessStartInfo(fullPath) { UseShellExecute = true }); } catch (Exception ex) { _publicFunctions.CustomMessageBox(false, "Error", $"Failed to extract PDF:\n{ex.Message}", false, new Button { Text = "OK" }); } }
        private void Monitor_MonitoringStarted(Input.SDKType sdkType)
        {
            var config = sdkConfigs[sdkType];
            // These monitor handlers mostly turn monitor events into status text, using the
            // config's display name.
            RequestStatusUpdate(rdbtnInputSDKStatus, $"Status: Waiting for {config.DisplayName} Application", false, StatusColor.Black);
        }

        private void Monitor_MonitoringStopped(Input.SDKType sdkType)
        {
            var config = sdkConfigs[sdkType];
            RequestStatusUpdate(rdbtnInputSDKStatus, $"Status: {config.DisplayName} monitoring stopped", false, StatusColor.Black);
        }

        private void Monitor_ApplicationStarted(Input.SDKType sdkType)
        {
            var config = sdkConfigs[sdkType];
            RequestStatusUpdate(rdbtnInputSDKStatus, $"Status: {config.DisplayName} detected - Connecting to SDK", false, StatusColor.Black);
        }

        private void Monitor_ApplicationStopped(Input.SDKType sdkType)
        {
            var config = sdkConfigs[sdkType];
            // The handler's SimConnect is disabled before StopSDK, which joins the polling thread,
            // then disposes the handler and sets it to null.
            simConnectHandler?.DisableSimConnect();
            StopSDK(sdkType);

            if (simConnectHandler != null)
            {
                simConnectHandler.CloseConnection();
                simConnectHandler = null;
            }

            RequestStatusUpdate(rdbtnInputSDKStatus, $"Status: {config.DisplayName} stopped - Monitoring resumed", false, StatusColor.Black);
        }

        private void Monitor_InitializationStarted(Input.SDKType sdkType)
        {
            var config = sdkConfigs[sdkType];
            RequestStatusUpdate(rdbtnInputSDKStatus, $"Status: {config.DisplayName} running - Starting SDK initialization...", false, StatusColor.Black);
        }

        private void Monitor_ApplicationInitialized(Input.SDKType sdkType)
        {
            var config = sdkConfigs[sdkType];
            RequestStatusUpdate(rdbtnInputSDKStatus, $"Status: {config.DisplayName} SDK Connected - Ready for data!", true, StatusColor.Blue);
        }

        private void Monitor_ApplicationTicked(Input.SDKType sdkType)
        {
            var monitor = GetMonitorForSDK(sdkType);
            var config = sdkConfigs[sdkType];

            // No text, enabled state or color is passed here; only the trailing argument is set to
            // true.
            RequestStatusUpdate(rdbtnInputSDKStatus, null, null, null, null, null, true);
        }

        private void cmboxComPorts_SelectedIndexChanged(object sender, EventArgs e) { InputPortSelectedIndexChanged(); }

        private void cmboxComPorts_DropDownClosed(object sender, EventArgs e)
        {
            // Closing the list with nothing selected disables the open button and, if the settings
            // window is open, clears its port there.
            if (string.IsNullOrEmpty(cmboxComPorts.SelectedItem?.ToString()))
            {
                _publicFunctions.EnableButton(btnComOpenPort, false);

                if (settingsGUI.IsOpen)
                    _guiSettingsForm.UpdateComPort("", true);
            }
        }

        private void InputPortSelectedIndexChanged()
        {
            // The open input port is closed before the new selection is read, so a port opened
            // under the previous selection is closed first.
            CloseInputComPort();

            if (!string.IsNullOrEmpty(cmboxComPorts.SelectedItem?.ToString()))
            {
                currentInputProfile.com.port = cmboxComPorts.SelectedItem.ToString();
                _publicFunctions.EnableButton(btnComOpenPort, true);

                // The settings window is updated only when updatedManually is true.
                if (settingsGUI.IsOpen && updatedManually == true)
                {
                    _guiSettingsForm.UpdateComPort(currentInputProfile.com.port, true);
                    return;
                }
            }
            else
            {
                _publicFunctions.EnableButton(btnComOpenPort, false);
            }
        }

        /// <summary>
        /// The port list is rebuilt each time the list opens, with unavailablePorts passed along.
        /// </summary>
        private void cmboxComPorts_DropDown(object sender, EventArgs e) { _publicFunctions.FillComboboxWithPorts(cmboxComPorts, unavailablePorts); }

        private void cmboxComBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored rather than the baud value, so it must line up with the order of
            // the combo box items.
            currentInputProfile.com.baudRateIndex = cmboxComBaudRate.SelectedIndex;
            if (settingsGUI.IsOpen)
                _guiSettingsForm.UpdateBaudIndex(cmboxComBaudRate.SelectedIndex);
            return;
        }

        /// <summary>
        /// GuiSettings runs first, then the settings form is told to open at its COM section.
        /// </summary>
        private void pcboxComPortSettings_Click(object sender, EventArgs e) { GuiSettings(); _guiSettingsForm.OpenToCom(); }

        private void lblComSettings_DoubleClick(object sender, EventArgs e) { GuiSettings(); }

        private void btnComOpenPort_Click(object sender, EventArgs e)
        {
            // After the open attempt, controller input is stopped if the port is open and started
            // if it is not. The index rule is the same as in ConnectSDK: 1 for one controller, 3
            // for two.
            OpenInputComPort();

            if (numOfGameControllers == 1)
                StartStopGCInput(!serialPortIn.IsOpen, 1, true);
            else if (numOfGameControllers == 2)
                StartStopGCInput(!serialPortIn.IsOpen, 3, true);
        }
    }
}
