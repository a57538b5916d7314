/*
 * Records pending changes to form controls and related state in the shared updateData object,
 * taking a lock on that object for each write, and then sets a UIUpdateFlags value naming the kind
 * of change. Per-control requests go into dictionaries keyed by the control, or by port or
 * trackbar type. A new request for an already pending key is merged field by field: non-null
 * arguments replace values, null arguments keep the pending value, and Update markers stay set
 * once set. Game-controller changes and axis adjustments are appended to lists, so every call is
 * kept. Start/stop, stimulation and calibration requests each fill a single slot where the latest
 * call wins. Several requests carry no data and only set a flag.
 */
namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        /// <summary>
        /// Gives each per-control queue a fresh empty collection, so anything still pending in
        /// those dictionaries is dropped.
        /// </summary>
        private void InitializeUIQueues()
        {
            // Held for the whole swap because every Request method writes under the same lock, so
            // none of them can write into a queue while it is being replaced.
            lock (updateData)
            {
                updateData.StatusUpdates = new Dictionary<RadioButton, StatusUpdate>();
                // Each [] collection expression creates an empty instance of whatever collection
                // type the property declares.
                updateData.CheckboxUpdates = [];
                updateData.LabelUpdates = [];
                updateData.ComboboxUpdates = [];
                updateData.TextboxUpdates = [];
                updateData.PictureboxUpdates = [];
                updateData.ProgressBarUpdates = [];
                updateData.ScrollBarUpdates = [];
                updateData.RadioButtonUpdates = [];
                updateData.PanelUpdates = [];
                updateData.ButtonStateUpdates = [];
                updateData.PortUpdates = [];
                updateData.TrackbarUpdates = [];

            }
        }

        /// <summary>
        /// Queues a change for one port, keyed by portType, so at most one entry per port is
        /// pending. Every argument after action is optional, and a null argument means "not given";
        /// it never clears a value that is already pending.
        /// </summary>
        public void RequestPortUpdate(PortType portType, PortAction action, bool? isOpen = null, string? portName = null,
       long? dataBytesIn = null, long? dataBytesOut = null, int? progressBarValue = null,
       bool? enableOpenButton = null, bool? enableCloseButton = null, bool? updatedManually = null,
       string? labelPrefix = null, Color? labelColor = null)
        {
            lock (updateData)
            {
                // Merge branch: Action always takes the newest value, and each nullable field
                // falls back to the pending entry. The UpdateStatus, UpdateDataBytes and
                // UpdateToggle markers are ORed, so a later request of another kind never drops an
                // earlier one.
                if (updateData.PortUpdates.TryGetValue(portType, out var existingUpdate))
                {
                    // For example, RequestPortUpdate(p, PortAction.UpdateDataBytes, dataBytesIn:
                    // 100) followed by RequestPortUpdate(p, PortAction.UpdateStatus, isOpen: true)
                    // leaves one entry. It has Action UpdateStatus, IsOpen true, DataBytesIn 100,
                    // UpdateStatus and UpdateDataBytes both true, and UpdateToggle false.
                    updateData.PortUpdates[portType] = new PortUpdate
                    {
                        PortType = portType,
                        Action = action,
                        IsOpen = isOpen ?? existingUpdate.IsOpen,
                        PortName = portName ?? existingUpdate.PortName,
                        DataBytesIn = dataBytesIn ?? existingUpdate.DataBytesIn,
                        DataBytesOut = dataBytesOut ?? existingUpdate.DataBytesOut,
                        ProgressBarValue = progressBarValue ?? existingUpdate.ProgressBarValue,
                        EnableOpenButton = enableOpenButton ?? existingUpdate.EnableOpenButton,
                        EnableCloseButton = enableCloseButton ?? existingUpdate.EnableCloseButton,
                        UpdateStatus = (action == PortAction.UpdateStatus || action == PortAction.UpdateAll) || existingUpdate.UpdateStatus,
                        UpdateDataBytes = (action == PortAction.UpdateDataBytes || action == PortAction.UpdateAll) || existingUpdate.UpdateDataBytes,
                        UpdateToggle = action == PortAction.Toggle || existingUpdate.UpdateToggle,
                        UpdatedManually = updatedManually ?? existingUpdate.UpdatedManually,
                        LabelPrefix = labelPrefix ?? existingUpdate.LabelPrefix,
                        LabelColor = labelColor ?? existingUpdate.LabelColor
                    };
                }
                else
                {
                    // First request for this port: the markers come from action alone. UpdateAll
                    // sets both UpdateStatus and UpdateDataBytes but not UpdateToggle.
                    updateData.PortUpdates[portType] = new PortUpdate
                    {
                        PortType = portType,
                        Action = action,
                        IsOpen = isOpen,
                        PortName = portName,
                        DataBytesIn = dataBytesIn,
                        DataBytesOut = dataBytesOut,
                        ProgressBarValue = progressBarValue,
                        EnableOpenButton = enableOpenButton,
                        EnableCloseButton = enableCloseButton,
                        UpdateStatus = action == PortAction.UpdateStatus || action == PortAction.UpdateAll,
                        UpdateDataBytes = action == PortAction.UpdateDataBytes || action == PortAction.UpdateAll,
                        UpdateToggle = action == PortAction.Toggle,
                        UpdatedManually = updatedManually,
                        LabelPrefix = labelPrefix,
                        LabelColor = labelColor
                    };
                }
            }
            // The entry is stored before the flag is set, and the flag is set only after the lock
            // is released.
            SetUIFlag(UIUpdateFlags.PortUpdates);
        }

        public void RequestGCStartStop(bool start, bool standby, int num, bool continueMonitoring, bool? updatedManually = null)
        {
            lock (updateData)
            {
                // Single slot: each call replaces the whole GCStart, so no field of an earlier
                // pending call carries over, not even UpdatedManually.
                updateData.GCStart = new GCStart() { start = start, standby = standby, num = num, continueMonitoring = continueMonitoring, UpdatedManually = updatedManually };
            }
            SetUIFlag(UIUpdateFlags.StartStopGC);
        }

        public void RequestStimulationAction(StimulationAction action)
        {
            lock (updateData)
            {
                // A later call overwrites the pending action; stimulation actions are not queued.
                updateData.stimAction = action;
            }
            SetUIFlag(UIUpdateFlags.StimulationAction);
        }

        /// <summary>
        /// Each call appends, even for the same controller. An add followed by a remove therefore
        /// leaves two entries, in that order.
        /// </summary>
        public void RequestGameControllerUpdate(bool add, GameController gameController, bool? updatedManually = null)
        {
            lock (updateData)
            {
                // Kept in order: two controllers plugged in together are both added.
                updateData.GC.Add(new GameControllerStatusUpdate() { add = add, data = gameController, UpdatedManually = updatedManually });
            }
            SetUIFlag(UIUpdateFlags.UpdateGameController);
        }

        public void RequestTxtStart()
        {
            lock (updateData)
            {
                // Carries no data, so the flag alone records the request. Unlike the methods that
                // store data, this one sets its flag while the updateData lock is held.
                SetUIFlag(UIUpdateFlags.TxtStart);
            }
        }

        public void RequestTxtReset()
        {
            lock (updateData)
            {
                // Flag-only request, set under the lock in the same way as RequestTxtStart.
                SetUIFlag(UIUpdateFlags.TxtReset);
            }
        }

		// API for requesting trackbar updates
		public void RequestTrackbarUpdate(TrackbarType type, ThreeAxis values, bool? updatedManually = null)
		{
			lock (updateData)
			{
				// Keyed by the TrackbarType value, so there is one three-axis entry per type. A
				// new call replaces the entry whole, with no merge, and Trackbar, Label and
				// SingleAxis stay at their defaults.
				updateData.TrackbarUpdates[type] = new TrackbarUpdate
				{
					Type = type,
					Values = values,
					UpdatedManually = updatedManually
				};
			}
			SetUIFlag(UIUpdateFlags.TrackbarUpdates);
		}

		public void RequestTrackbarUpdate(TrackbarType type, Axis axis, TrackBar? trackbar = null, Label? label = null, bool? updatedManually = null)
		{
			lock (updateData)
			{
				// Single-axis entries use a string key built from the enum names. For example,
				// TrackbarType.Stimulation with Axis.Roll gives "Stimulation_Roll". This key is
				// never equal to the TrackbarType key used by the three-axis overload, so both
				// kinds of entry for one type can be pending at the same time.
				var key = $"{type}_{axis}";
				// Replaces any pending entry for this type and axis outright; Values stays at its
				// default here.
				updateData.TrackbarUpdates[key] = new TrackbarUpdate
				{
					Type = type,
					SingleAxis = axis,
					Trackbar = trackbar,
					Label = label,
					UpdatedManually = updatedManually
				};
			}
			SetUIFlag(UIUpdateFlags.TrackbarUpdates);
		}

		// Convenience methods for specific trackbar types
		public void RequestAngAccelTrackbarsUpdate(ThreeAxis vals, bool? updatedManually = null)
		{
			RequestTrackbarUpdate(TrackbarType.AngularAcceleration, vals, updatedManually);
		}

		public void RequestHeadPosTrackbarsUpdate(ThreeAxis vals, bool? updatedManually = null)
		{
			RequestTrackbarUpdate(TrackbarType.HeadPosition, vals, updatedManually);
		}

		public void RequestStimTrackbarUpdate(Axis axis, TrackBar trackbar, Label label, bool? updatedManually = null)
		{
			RequestTrackbarUpdate(TrackbarType.Stimulation, axis, trackbar, label, updatedManually);
		}

		// Bulk update for all stimulation trackbars
		public void RequestStimTrackbarUpdates(bool? updatedManually = null)
		{
			// Queues three separate entries, keyed Stimulation_Yaw, Stimulation_Pitch and
			// Stimulation_Roll, each paired with this form's own peak trackbar and value label.
			RequestStimTrackbarUpdate(Axis.Yaw, trkbarStimPeakYaw, lblStimPeakYawVal, updatedManually);
			RequestStimTrackbarUpdate(Axis.Pitch, trkbarStimPeakPitch, lblStimPeakPitchVal, updatedManually);
			RequestStimTrackbarUpdate(Axis.Roll, trkbarStimPeakRoll, lblStimPeakRollVal, updatedManually);
		}

		public void RequestChannelSensitivityUpdate(Axis axis, TrackBar trackbar, Label label, bool? updatedManually = null)
		{
			RequestTrackbarUpdate(TrackbarType.ChannelSensitivity, axis, trackbar, label, updatedManually);
		}

		public void RequestChannelSensitivityUpdates(ThreeAxis values, bool? updatedManually = null)
		{
			// Stored under the ChannelSensitivity type key. It does not touch the per-axis entries
			// queued by RequestChannelSensitivityUpdate, which use string keys.
			RequestTrackbarUpdate(TrackbarType.ChannelSensitivity, values, updatedManually);
		}

		public void RequestChannelSmoothingUpdate(Axis axis, TrackBar trackbar, Label label, bool? updatedManually = null)
		{
			RequestTrackbarUpdate(TrackbarType.ChannelSmoothing, axis, trackbar, label, updatedManually);
		}

		public void RequestChannelSmoothingUpdates(ThreeAxis values, bool? updatedManually = null)
		{
			// Same split as for sensitivity: this three-axis entry and the per-axis smoothing
			// entries are held under different keys.
			RequestTrackbarUpdate(TrackbarType.ChannelSmoothing, values, updatedManually);
		}

		public void RequestCalibrationAction(CalibrationActionType action, object? profileData = null, bool? updatedManually = null)
        {
            lock (updateData)
            {
                // Single slot: a newer calibration request replaces the pending one, including its
                // profile data.
                updateData.CalibrationData = new CalibrationData { Action = action, ProfileData = profileData, UpdatedManually = updatedManually };
            }
            SetUIFlag(UIUpdateFlags.CalibrationAction);
        }

        /// <summary>
        /// Builds one adjustment and appends it to the list for its type, so repeated steps all
        /// stay queued. Axis defaults to Yaw and Amount to 1.0 when they are not given.
        /// </summary>
        public void RequestAxisAdjustment(AdjustmentType type, Direction direction, Axis axis = Axis.Yaw, float amount = 1.0f, bool? updatedManually = null)
        {
            lock (updateData)
            {
                var adjustment = new AxisAdjustment()
                {
                    Type = type,
                    Direction = direction,
                    Axis = axis,
                    Amount = amount,
                    UpdatedManually = updatedManually
                };

                // The flag is set inside the lock here, and only for a recognised type. Any other
                // AdjustmentType value adds nothing and sets no flag.
                switch (type)
                {
                    case AdjustmentType.Stimulation:
                        // Two quick calls with the same direction produce two list entries, not
                        // one merged entry.
                        updateData.StimAdjustments.Add(adjustment);
                        SetUIFlag(UIUpdateFlags.StimAdjustment);
                        break;

                    case AdjustmentType.ChannelSensitivity:
                        updateData.ChannelSensitivityAdjustments.Add(adjustment);
                        SetUIFlag(UIUpdateFlags.ChannelSensitivity);
                        break;

                    case AdjustmentType.ChannelSmoothing:
                        updateData.ChannelSmoothingAdjustments.Add(adjustment);
                        SetUIFlag(UIUpdateFlags.ChannelSmoothing);
                        break;
                }
            }
        }

        public void RequestResetUser()
        {
            lock (updateData)
            {
                // Flag-only, like the other reset requests; no data goes into updateData.
                SetUIFlag(UIUpdateFlags.ResetUser);
            }
        }

        public void RequestResetHMD()
        {
            lock (updateData)
            {
                SetUIFlag(UIUpdateFlags.ResetHMD);
            }
        }

        public void RequestUpdateInitVelocities()
        {
            lock (updateData)
            {
                // Flag-only request; nothing in updateData describes the velocities.
                SetUIFlag(UIUpdateFlags.UpdateInitVelocities);
            }
        }
        /// <summary>
        /// Bool mode: Checked and Toggle describe the change, and CheckState is cleared even if a
        /// CheckState request for this checkbox was pending.
        /// </summary>
        public void RequestCheckboxUpdate(CheckBox checkbox, bool? isChecked = null, bool? toggle = null,
                                 bool? visible = null, bool? enabled = null, bool? updatedManually = null)
        {
            lock (updateData)
            {
                // For example, RequestCheckboxUpdate(cb, isChecked: true) followed by
                // RequestCheckboxUpdate(cb, enabled: false) leaves one entry with Checked true and
                // Enabled false.
                if (updateData.CheckboxUpdates.TryGetValue(checkbox, out var existingUpdate))
                {
                    updateData.CheckboxUpdates[checkbox] = new CheckboxUpdate
                    {
                        Checkbox = checkbox,
                        Checked = isChecked ?? existingUpdate.Checked,
                        CheckState = null, // Pure bool mode - maintain bool approach
                        Toggle = toggle ?? existingUpdate.Toggle,
                        Visible = visible ?? existingUpdate.Visible,
                        Enabled = enabled ?? existingUpdate.Enabled,
                        UpdatedManually = updatedManually ?? existingUpdate.UpdatedManually
                    };
                }
                else
                {
                    updateData.CheckboxUpdates[checkbox] = new CheckboxUpdate
                    {
                        Checkbox = checkbox,
                        Checked = isChecked,
                        CheckState = null, // Pure bool mode - no CheckState
                        Toggle = toggle,
                        Visible = visible,
                        Enabled = enabled,
                        UpdatedManually = updatedManually
                    };
                }
            }
            SetUIFlag(UIUpdateFlags.CheckboxStates);
        }

        // Alternative method for CheckState operations
        public void RequestCheckboxUpdateCheckState(CheckBox checkbox, CheckState? checkState = null,
                                                   bool? visible = null, bool? enabled = null, bool? updatedManually = null)
        {
            // Uses the same CheckboxUpdates dictionary as RequestCheckboxUpdate, so the latest
            // call of either kind decides the mode. This call sets Checked to null and does not
            // assign Toggle, so Toggle takes the CheckboxUpdate default even if a toggle was
            // pending.
            lock (updateData)
            {
                if (updateData.CheckboxUpdates.TryGetValue(checkbox, out var existingUpdate))
                {
                    // Visible, Enabled and UpdatedManually still merge with the pending entry,
                    // whichever mode it was in.
                    updateData.CheckboxUpdates[checkbox] = new CheckboxUpdate
                    {
                        Checkbox = checkbox,
                        Checked = null, // CheckState mode
                        CheckState = checkState ?? existingUpdate.CheckState,
                        Visible = visible ?? existingUpdate.Visible,
                        Enabled = enabled ?? existingUpdate.Enabled,
                        UpdatedManually = updatedManually ?? existingUpdate.UpdatedManually
                    };
                }
                else
                {
                    updateData.CheckboxUpdates[checkbox] = new CheckboxUpdate
                    {
                        Checkbox = checkbox,
                        Checked = null, // CheckState mode
                        CheckState = checkState,
                        Visible = visible,
                        Enabled = enabled,
                        UpdatedManually = updatedManually
                    };
                }
            }
            SetUIFlag(UIUpdateFlags.CheckboxStates);
        }

        /// <summary>
        /// Along with each value, the method stores an Update marker that records whether that
        /// value was ever given, so "set this" can be told apart from "leave it". An empty string
        /// still counts as given text. UseEllipsis has no marker.
        /// </summary>
        public void RequestLabelUpdate(Label label, string? text = null, bool? visible = null,
                              Color? foreColor = null, Color? backColor = null, bool? updatedManually = null, bool? useEllipsis = null)
        {
            lock (updateData)
            {
                if (updateData.LabelUpdates.TryGetValue(label, out var existingUpdate))
                {
                    // Existing markers are compared with == true, so a null marker counts as
                    // false. For example, text "A" followed by foreColor Red gives Text "A" and
                    // ForeColor Red, with UpdateText and UpdateForeColor true and UpdateVisible
                    // and UpdateBackColor false.
                    updateData.LabelUpdates[label] = new LabelUpdate
                    {
                        Label = label,
                        Text = text ?? existingUpdate.Text,
                        Visible = visible ?? existingUpdate.Visible,
                        ForeColor = foreColor ?? existingUpdate.ForeColor,
                        BackColor = backColor ?? existingUpdate.BackColor,
                        UpdateText = text != null || existingUpdate.UpdateText == true,
                        UpdateVisible = visible.HasValue || existingUpdate.UpdateVisible == true,
                        UpdateForeColor = foreColor.HasValue || existingUpdate.UpdateForeColor == true,
                        UpdateBackColor = backColor.HasValue || existingUpdate.UpdateBackColor == true,
                        UpdatedManually = updatedManually ?? existingUpdate.UpdatedManually,
                        UseEllipsis = useEllipsis ?? existingUpdate.UseEllipsis
                    };
                }
                else
                {
                    updateData.LabelUpdates[label] = new LabelUpdate
                    {
                        Label = label,
                        Text = text,
                        Visible = visible,
                        ForeColor = foreColor,
                        BackColor = backColor,
                        UpdateText = text != null,
                        UpdateVisible = visible.HasValue,
                        UpdateForeColor = foreColor.HasValue,
                        UpdateBackColor = backColor.HasValue,
                        UpdatedManually = updatedManually,
                        UseEllipsis = useEllipsis
                    };
                }
            }
            SetUIFlag(UIUpdateFlags.LabelStates);
        }
        /// <summary>
        /// UpdateGlow follows startGlow only. A call that gives only glowIncreasing or glowStep
        /// stores those values but leaves UpdateGlow as it was.
        /// </summary>
        public void RequestPanelUpdate(Panel panel, Color? backColor = null, bool? visible = null,
                                       bool? startGlow = null, bool? glowIncreasing = null, int? glowStep = null, bool? updatedManually = null)
        {
            lock (updateData)
            {
                if (updateData.PanelUpdates.TryGetValue(panel, out var existingUpdate))
                {
                    // Markers are ORed with the pending ones. Once a back colour, visibility or
                    // glow change is requested for this panel, it stays marked for as long as the
                    // entry stays queued.
                    updateData.PanelUpdates[panel] = new PanelUpdate
                    {
                        Panel = panel,
                        BackColor = backColor ?? existingUpdate.BackColor,
                        Visible = visible ?? existingUpdate.Visible,
                        StartGlow = startGlow ?? existingUpdate.StartGlow,
                        GlowIncreasing = glowIncreasing ?? existingUpdate.GlowIncreasing,
                        GlowStep = glowStep ?? existingUpdate.GlowStep,
                        UpdateBackColor = backColor.HasValue || existingUpdate.UpdateBackColor,
                        UpdateVisible = visible.HasValue || existingUpdate.UpdateVisible,
                        UpdateGlow = startGlow.HasValue || existingUpdate.UpdateGlow,
                        UpdatedManually = updatedManually ?? existingUpdate.UpdatedManually
                    };
                }
                else
                {
                    updateData.PanelUpdates[panel] = new PanelUpdate
                    {
                        Panel = panel,
                        BackColor = backColor,
                        Visible = visible,
                        StartGlow = startGlow,
                        GlowIncreasing = glowIncreasing,
                        GlowStep = glowStep,
                        UpdateBackColor = backColor.HasValue,
                        UpdateVisible = visible.HasValue,
                        UpdateGlow = startGlow.HasValue,
                        UpdatedManually = updatedManually
                    };
                }
            }
            SetUIFlag(UIUpdateFlags.PanelStates);
        }
        /// <summary>
        /// Plain merge with no Update markers: a null argument keeps the pending value. A pending
        /// visibility or index can therefore be overwritten through this method but not withdrawn.
        /// </summary>
        public void RequestComboboxUpdate(ComboBox combobox, bool? visible = null,
                                 int? selectedIndex = null, bool? updatedManually = null)
        {
            lock (updateData)
            {
                if (updateData.ComboboxUpdates.TryGetValue(combobox, out var existingUpdate))
                {
                    updateData.ComboboxUpdates[combobox] = new ComboboxUpdate
                    {
                        Combobox = combobox,
                        Visible = visible ?? existingUpdate.Visible,
                        SelectedIndex = selectedIndex ?? existingUpdate.SelectedIndex,
                        UpdatedManually = updatedManually ?? existingUpdate.UpdatedManually
                    };
                }
                else
                {
                    updateData.ComboboxUpdates[combobox] = new ComboboxUpdate
                    {
                        Combobox = combobox,
                        Visible = visible,
                        SelectedIndex = selectedIndex,
                        UpdatedManually = updatedManually
                    };
                }
            }

            SetUIFlag(UIUpdateFlags.ComboboxStates);
        }
        /// <summary>
        /// Same merge rule as for the combobox. An empty string is not null, so it replaces pending
        /// text, while null keeps it.
        /// </summary>
        public void RequestTextboxUpdate(TextBox textbox, string? text = null, bool? visible = null,
                                bool? updatedManually = null)
        {
            lock (updateData)
            {
                if (updateData.TextboxUpdates.TryGetValue(textbox, out var existingUpdate))
                {
                    updateData.TextboxUpdates[textbox] = new TextboxUpdate
                    {
                        Textbox = textbox,
                        Text = text ?? existingUpdate.Text,
                        Visible = visible ?? existingUpdate.Visible,
                        UpdatedManually = updatedManually ?? existingUpdate.UpdatedManually
                    };
                }
                else
                {
                    updateData.TextboxUpdates[textbox] = new TextboxUpdate
                    {
                        Textbox = textbox,
                        Text = text,
                        Visible = visible,
                        UpdatedManually = updatedManually
                    };
                }
            }

            SetUIFlag(UIUpdateFlags.TextboxStates);
        }

        /// <summary>
        /// A null image or toolTip keeps whatever is pending, so this method cannot queue the
        /// removal of an image or a tooltip.
        /// </summary>
        public void RequestPictureboxUpdate(PictureBox picturebox, Image? image = null, bool? visible = null,
                                   bool? enabled = null, string? toolTip = null, bool? updatedManually = null)
        {
            lock (updateData)
            {
                if (updateData.PictureboxUpdates.TryGetValue(picturebox, out var existingUpdate))
                {
                    updateData.PictureboxUpdates[picturebox] = new PictureboxUpdate
                    {
                        Picturebox = picturebox,
                        Image = image ?? existingUpdate.Image,
                        Visible = visible ?? existingUpdate.Visible,
                        Enabled = enabled ?? existingUpdate.Enabled,
                        ToolTip = toolTip ?? existingUpdate.ToolTip,
                        UpdatedManually = updatedManually ?? existingUpdate.UpdatedManually
                    };
                }
                else
                {
                    updateData.PictureboxUpdates[picturebox] = new PictureboxUpdate
                    {
                        Picturebox = picturebox,
                        Image = image,
                        Visible = visible,
                        Enabled = enabled,
                        ToolTip = toolTip,
                        UpdatedManually = updatedManually
                    };
                }
            }

            SetUIFlag(UIUpdateFlags.PictureboxStates);
        }

        /// <summary>
        /// value is required, so the latest call's value always wins; only Visible and
        /// UpdatedManually are merged with the pending entry.
        /// </summary>
        public void RequestProgressBarUpdate(ProgressBar progressBar, int value, bool? visible = null, bool? updatedManually = null)
        {
            lock (updateData)
            {
                if (updateData.ProgressBarUpdates.TryGetValue(progressBar, out var existingUpdate))
                {
                    updateData.ProgressBarUpdates[progressBar] = new ProgressBarUpdate
                    {
                        ProgressBar = progressBar,
                        Value = value,
                        Visible = visible ?? existingUpdate.Visible,
                        UpdatedManually = updatedManually ?? existingUpdate.UpdatedManually
                    };
                }
                else
                {
                    updateData.ProgressBarUpdates[progressBar] = new ProgressBarUpdate
                    {
                        ProgressBar = progressBar,
                        Value = value,
                        Visible = visible,
                        UpdatedManually = updatedManually
                    };
                }
            }

            SetUIFlag(UIUpdateFlags.ProgressBarStates);
        }

        /// <summary>
        /// Same rule as for the progress bar: Value comes from the latest call, while Visible and
        /// Enabled are merged.
        /// </summary>
        public void RequestScrollBarUpdate(ScrollBar scrollBar, int value, bool? visible = null,
                                  bool? enabled = null, bool? updatedManually = null)
        {
            lock (updateData)
            {
                if (updateData.ScrollBarUpdates.TryGetValue(scrollBar, out var existingUpdate))
                {
                    updateData.ScrollBarUpdates[scrollBar] = new ScrollBarUpdate
                    {
                        ScrollBar = scrollBar,
                        Value = value,
                        Visible = visible ?? existingUpdate.Visible,
                        Enabled = enabled ?? existingUpdate.Enabled,
                        UpdatedManually = updatedManually ?? existingUpdate.UpdatedManually
                    };
                }
                else
                {
                    updateData.ScrollBarUpdates[scrollBar] = new ScrollBarUpdate
                    {
                        ScrollBar = scrollBar,
                        Value = value,
                        Visible = visible,
                        Enabled = enabled,
                        UpdatedManually = updatedManually
                    };
                }
            }

            SetUIFlag(UIUpdateFlags.ScrollBarStates);
        }
        /// <summary>
        /// Checked is required and always comes from the latest call. Visible and Enabled carry
        /// Update markers that stay set once given. For example, a call with enabled: false
        /// followed by a call with only isChecked true keeps Enabled false and UpdateEnabled true.
        /// </summary>
        public void RequestRadioButtonUpdate(RadioButton radioButton, bool isChecked,
                                    bool? visible = null, bool? enabled = null, bool? updatedManually = null)
        {
            lock (updateData)
            {
                if (updateData.RadioButtonUpdates.TryGetValue(radioButton, out var existingUpdate))
                {
                    updateData.RadioButtonUpdates[radioButton] = new RadioButtonUpdate
                    {
                        RadioButton = radioButton,
                        Checked = isChecked,
                        Visible = visible ?? existingUpdate.Visible,
                        Enabled = enabled ?? existingUpdate.Enabled,
                        UpdateVisible = visible.HasValue || existingUpdate.UpdateVisible,
                        UpdateEnabled = enabled.HasValue || existingUpdate.UpdateEnabled,
                        UpdatedManually = updatedManually ?? existingUpdate.UpdatedManually
                    };
                }
                else
                {
                    updateData.RadioButtonUpdates[radioButton] = new RadioButtonUpdate
                    {
                        RadioButton = radioButton,
                        Checked = isChecked,
                        Visible = visible,
                        Enabled = enabled,
                        UpdateVisible = visible.HasValue,
                        UpdateEnabled = enabled.HasValue,
                        UpdatedManually = updatedManually
                    };
                }
            }

            // The flag is set after the lock is released, as for the other control queues.
            SetUIFlag(UIUpdateFlags.RadioButtonStates);
        }

    }
}
