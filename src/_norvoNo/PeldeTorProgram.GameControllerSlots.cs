/*
 * Tracks connected raw game controllers and assigns at most two of them to the gc1 and gc2 slots.
 * Platform add and remove events, plus a replay of the controllers already present, update a
 * shared registry keyed by product and vendor ID and then pass the entry to
 * RequestGameControllerUpdate. ProcessGameControllerUpdate does the slot bookkeeping: it fills gc1
 * before gc2, moves gc2 into gc1 when gc1 leaves, and swaps in an enabled controller when both
 * slots are full. A timer callback forwards to GameControllerTick.
 */
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using _norvoNo.Properties;
using Microsoft.VisualBasic;
using OpenTK.GLControl;
using OpenTK.Mathematics;

namespace _norvoNo;

public partial class PeldeTorProgram : Form
{
    #region GAME CONTROLLERS

    /// <summary>
    /// Subscribes first, then runs each already-connected controller through the added handler, so
    /// controllers present at startup take the same path as ones plugged in later; a controller
    /// reported twice only rebinds its existing entry.
    /// </summary>
    private void InitializeGameControllers()
    {
        global::Windows.Gaming.Input.RawGameController.RawGameControllerAdded += OnRawGameControllerAdded;
        global::Windows.Gaming.Input.RawGameController.RawGameControllerRemoved += OnRawGameControllerRemoved;

        foreach (var gc in global::Windows.Gaming.Input.RawGameController.RawGameControllers)
        {
            OnRawGameControllerAdded(this, gc);
        }
    }

    private void OnRawGameControllerAdded(object? sender, global::Windows.Gaming.Input.RawGameController e)
    {
        GameController? g;
        // The lock makes the lookup and the Add one step against any other code that locks the
        // same list.
        lock (gameControllersList)
        {
            // Entries are identified by product and vendor ID only, so reconnecting a known model
            // reuses its entry with its earlier bindings and only swaps in the new raw handle.
            g = gameControllersList.FirstOrDefault(gc => gc.productID == e.HardwareProductId && gc.vendorID == e.HardwareVendorId);

            if (g != null)
            {
                g.rawGameController = e;
            }
            else
            {
                // A new entry starts with use 0, not initialised, and a fresh GcVal for every
                // bindable action.
                g = new GameController
                {
                    name = $"{e.DisplayName} ({e.HardwareProductId} | {e.HardwareVendorId})",
                    productID = e.HardwareProductId,
                    vendorID = e.HardwareVendorId,
                    use = 0,
                    init = false,
                    rawGameController = e,
                    yawAxis = new GameController.GcVal(),
                    pitchAxis = new GameController.GcVal(),
                    rollAxis = new GameController.GcVal(),
                    disregard = new GameController.GcVal(),
                    enable = new GameController.GcVal(),
                    start = new GameController.GcVal(),
                    calibrationStart = new GameController.GcVal(),
                    calibrationSelect = new GameController.GcVal(),
                    calibrationBack = new GameController.GcVal(),
                    adjustStimYawPos = new GameController.GcVal(),
                    adjustStimYawNeg = new GameController.GcVal(),
                    adjustStimPitchPos = new GameController.GcVal(),
                    adjustStimPitchNeg = new GameController.GcVal(),
                    adjustStimRollPos = new GameController.GcVal(),
                    adjustStimRollNeg = new GameController.GcVal(),
                    syncStim = new GameController.GcVal(),
                    adjustSensYawPos = new GameController.GcVal(),
                    adjustSensYawNeg = new GameController.GcVal(),
                    adjustSensPitchPos = new GameController.GcVal(),
                    adjustSensPitchNeg = new GameController.GcVal(),
                    adjustSensRollPos = new GameController.GcVal(),
                    adjustSensRollNeg = new GameController.GcVal(),
                    syncSens = new GameController.GcVal(),
                    adjustSmoothYawPos = new GameController.GcVal(),
                    adjustSmoothYawNeg = new GameController.GcVal(),
                    adjustSmoothPitchPos = new GameController.GcVal(),
                    adjustSmoothPitchNeg = new GameController.GcVal(),
                    adjustSmoothRollPos = new GameController.GcVal(),
                    adjustSmoothRollNeg = new GameController.GcVal(),
                    syncSmooth = new GameController.GcVal(),
                    resetUser = new GameController.GcVal(),
                    overrideInput = new GameController.GcVal(),
                    addInput = new GameController.GcVal(),
                    resetHMD = new GameController.GcVal(),
                    setInitVel = new GameController.GcVal(),
                    disorient = new GameController.GcVal(),
                    dataLog = new GameController.GcVal(),
                    sdkEnable = new GameController.GcVal(),
                    vrEnable = new GameController.GcVal(),
                    comOpen = new GameController.GcVal(),
                    udpOpen = new GameController.GcVal(),
                    txtStart = new GameController.GcVal(),
                    resetTxt = new GameController.GcVal()
                };

                gameControllersList.Add(g);
            }

            // Set on both paths so a reconnected entry becomes available again.
            g.available = true;
        }

        // Called after the lock is released, so slot processing does not run while the registry is
        // held.
        RequestGameControllerUpdate(true, g);
    }

    private void OnRawGameControllerRemoved(object? sender, global::Windows.Gaming.Input.RawGameController e)
    {
        // The entry stays in the registry, only marked unavailable, so its bindings are still
        // there on reconnect.
        var gc = gameControllersList.FirstOrDefault(gc => gc.productID == e.HardwareProductId && gc.vendorID == e.HardwareVendorId);
        if (gc != null)
        {
            gc.available = false;
            RequestGameControllerUpdate(false, gc);
            // The angular acceleration trackbars are zeroed only when no input source is left:
            // msfsMonitor, text file playback, the UDP listener, the serial port, and any
            // controller in a slot.
            if (msfsMonitor.IsRunning || txtfileState.IsRunning() || udpListenerOn || serialPortIn.IsOpen || numOfGameControllers != 0) return;
            RequestAngAccelTrackbarsUpdate(new ThreeAxis(0f));
        }
    }

    /// <summary>
    /// Slot state machine: removal frees the matching slot, adding fills slot 1 then slot 2, and
    /// with both slots full an enabled controller replaces whichever slot holds a controller that
    /// is not enabled.
    /// </summary>
    private void ProcessGameControllerUpdate(bool add, GameController gameController)
    {
        if (!add) // remove game controller sequence
        {
            // Input is stopped for the current count before any slot field is changed.
            StartStopGCInput(false, numOfGameControllers, false); // immediately stop the game controller
            // Slots are matched by name, which combines the display name with the product and
            // vendor IDs.
            if (gameController.name == gc1.name)
            {
                pcboxGC1.Visible = false;
                if (numOfGameControllers == 2) // move gc2 --> gc1
                {
                    // Example with gc1 = A and gc2 = B, removing A: B is removed from slot 2
                    // (count becomes 1), the count is forced to 0, and B is re-added through the
                    // empty-slots branch, ending as gc1 with count 1.
                    var gc = gc2;
                    ProcessGameControllerUpdate(false, gc); // remove gc2
                    numOfGameControllers = 0;
                    ProcessGameControllerUpdate(true, gc); // gc is treated as gc1 in the added sequence
                    // The removed controller no longer holds a slot, so its init is cleared as in
                    // the single-slot case.
                    gameController.init = false;
                }
                else // == 1
                {
                    gc1.init = false;
                    numOfGameControllers = 0;
                    gc1 = new GameController();
                }
            }
            else if (gameController.name == gc2.name)
            {
                pcboxGC2.Visible = false;
                numOfGameControllers = 1;
                gc2 = new GameController();
                StartStopGCInput(false, 2, true); // the emptied slot is off; gc1, if in use, is polled on
            }
            // Runs after either removal branch.
            gpboxStimPeak.ForeColor = colorWhite;
        }
        else if (numOfGameControllers == 0) // add game controller, make gc1, == 1
        {
            // The slot's picture box is shown, and its input started, only if the active input
            // profile includes gc1 for the plane or HMD data.
            pcboxGC1.Visible = currentInputProfile.dataPlane.incl.gc1 || currentInputProfile.dataHMD.incl.gc1;
            gc1 = gameController;
            numOfGameControllers = 1;
            // Cleared only when a controller takes the first slot.
            settingsGC = "";
            if (currentInputProfile.dataPlane.incl.gc1 || currentInputProfile.dataHMD.incl.gc1)
                StartStopGCInput(true, 1, true);
        }
        else if (numOfGameControllers == 1) // add game controller, make gc2, == 2
        {
            pcboxGC2.Visible = currentInputProfile.dataPlane.incl.gc2 || currentInputProfile.dataHMD.incl.gc2;
            gc2 = gameController;
            numOfGameControllers = 2;
            if (currentInputProfile.dataPlane.incl.gc2 || currentInputProfile.dataHMD.incl.gc2)
                StartStopGCInput(true, 2, true);
        }
        else if (gameController.enabled) // switch gc
        {
            // Reaching here means both slots are full; a controller that is not enabled falls
            // through and changes no slot.
            if (!gc2.enabled)
            {
                // Removing gc2 drops the count to 1, so the re-add lands in the slot 2 branch.
                ProcessGameControllerUpdate(false, gc2); // remove gc2
                ProcessGameControllerUpdate(true, gameController); // add gc2
            }
            else if (!gc1.enabled) // move gc2 --> gc1
            {
                // With two slots filled, removing gc1 first moves gc2 into gc1, so the new
                // controller becomes gc2.
                ProcessGameControllerUpdate(false, gc1);  // remove gc1
                ProcessGameControllerUpdate(true, gameController); // add gc2
            }
            else
            {
                _publicFunctions.CustomMessageBox(true, "Game Controller Error", "Only two game controllers can be used at a time.",
                    false,
                    new Button { Text = "OK" });
            }
        }
        // Both flags are true only when at least one slot is filled and the form is not minimized.
        RequestCheckboxUpdate(ckboxTxtfileEnableJoystic, null, null, numOfGameControllers != 0 && !isFormMinimized, numOfGameControllers != 0 && !isFormMinimized);
        // The settings form's combobox is refreshed only while it is open.
        if (settingsGUI.IsOpen)
            _guiSettingsForm.UpdateGameControllersCombobox(gc1, gc2, gameControllersList);
    }

    /// <summary>
    /// The object state signature matches a timer callback; the state argument is ignored.
    /// </summary>
    private void Controller_Timer_Tick(object? state) => GameControllerTick();

    #endregion
}
