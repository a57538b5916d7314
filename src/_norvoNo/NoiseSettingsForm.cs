/*
 * Edits a working deep copy of a noise preset one NoiseType at a time, shown as a grid of
 * parameter rows with yaw, pitch and roll columns. LoadTypeToGrid copies one type's values into
 * the controls and lays out the rows that type uses. SaveGridToType reads them back after every
 * control change, type switch or button action. The suppressEvents flag stops control updates made
 * by code from being written straight back. When both a preset list and the program are passed in,
 * New, Save and Delete change that shared list and call the registry helpers. A debounce timer
 * repaints a preview panel that runs a fresh NoiseGenerator over the working copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using static _norvoNo.Input;
using static _norvoNo.PeldeTorProgram;

namespace _norvoNo
{
    public class NoiseSettingsForm : Form
    {

        /// <summary>
        /// The form's own working copy. It never aliases the caller's preset or a list entry, and
        /// it is replaced wholesale on sync, preset switch, New and Delete.
        /// </summary>
        NoisePreset editingPreset;

        public event EventHandler NoiseEnabledChanged;

        private readonly List<NoisePreset> presetsList;
        private readonly PeldeTorProgram mainProgram;
        private int currentTypeIndex;                          // which NoiseType is being edited
        private bool suppressEvents;                           // guards against control events during LoadTypeToGrid

        /// <summary>
        /// These colours are shared by the waveform traces and the legend, so each axis has the
        /// same colour in both.
        /// </summary>
        static readonly System.Drawing.Color colorYaw = System.Drawing.Color.FromArgb(0, 255, 176);
        static readonly System.Drawing.Color colorPitch = System.Drawing.Color.FromArgb(87, 255, 255);
        static readonly System.Drawing.Color colorRoll = System.Drawing.Color.FromArgb(255, 25, 25);

        /// <summary>
        /// One grid row: its caption plus the yaw, pitch and roll controls. The order of paramRows
        /// must match the order of the rowVisible flags in LoadTypeToGrid.
        /// </summary>
        private struct ParamRow { public Control label, yaw, pitch, roll; }
        private ParamRow[] paramRows;

        private System.ComponentModel.IContainer components;
        private Label lblPreset;
        private ComboBox cmboxPreset;
        private Button btnNew;
        private Button btnSave;
        private Button btnDelete;
        private Label lblType;
        private ComboBox cmboxType;
        private Label lblColYaw;
        private Label lblColPitch;
        private Label lblColRoll;
        private Label lblEnabled;
        private CheckBox ckboxEnabledYaw;
        private CheckBox ckboxEnabledPitch;
        private CheckBox ckboxEnabledRoll;
        private Label lblAmplitude;
        private TextBox txtAmplitudeYaw;
        private TextBox txtAmplitudePitch;
        private TextBox txtAmplitudeRoll;
        private Label lblFrequency;
        private TextBox txtFrequencyYaw;
        private TextBox txtFrequencyPitch;
        private TextBox txtFrequencyRoll;
        private Label lblOffset;
        private TextBox txtOffsetYaw;
        private TextBox txtOffsetPitch;
        private TextBox txtOffsetRoll;
        private Label lblPhase;
        private TextBox txtPhaseYaw;
        private TextBox txtPhasePitch;
        private TextBox txtPhaseRoll;
        private Label lblDutyCycle;
        private TextBox txtDutyCycleYaw;
        private TextBox txtDutyCyclePitch;
        private TextBox txtDutyCycleRoll;
        private Label lblBandwidth;
        private TextBox txtBandwidthYaw;
        private TextBox txtBandwidthPitch;
        private TextBox txtBandwidthRoll;
        private Label lblSmoothness;
        private TextBox txtSmoothnessYaw;
        private TextBox txtSmoothnessPitch;
        private TextBox txtSmoothnessRoll;
        private Panel pnlPreview;
        private Button btnOK;
        private Button btnCancel;
        private System.Windows.Forms.Timer tmrPreviewDebounce;

        /// <summary>
        /// Each read returns a new deep copy, so callers cannot change the form's working state
        /// through it, and two reads give two distinct objects.
        /// </summary>
        public NoisePreset EditedPreset => DeepCopyPreset(editingPreset);

        /// <summary>
        /// Replaces the working copy from outside while keeping the selected type. The preset combo
        /// box is left as it is.
        /// </summary>
        public void SyncFromPreset(NoisePreset preset)
        {
            editingPreset = DeepCopyPreset(preset);
            suppressEvents = true;
            LoadTypeToGrid(currentTypeIndex);
            suppressEvents = false;
            pnlPreview.Invalidate();
        }

        /// <summary>
        /// Without both presets and program, the New, Save and Delete buttons are disabled and only
        /// the passed preset's name is listed.
        /// </summary>
        public NoiseSettingsForm(NoisePreset preset, List<NoisePreset> presets = null, PeldeTorProgram program = null)
        {
            InitializeComponent();

            presetsList = presets;
            mainProgram = program;
            editingPreset = DeepCopyPreset(preset);

            // Must come after InitializeComponent, because the rows hold the control instances
            // that it creates.
            paramRows = new ParamRow[]
            {
                new() { label = lblEnabled,    yaw = ckboxEnabledYaw,    pitch = ckboxEnabledPitch,    roll = ckboxEnabledRoll  },
                new() { label = lblAmplitude,  yaw = txtAmplitudeYaw,    pitch = txtAmplitudePitch,    roll = txtAmplitudeRoll  },
                new() { label = lblFrequency,  yaw = txtFrequencyYaw,    pitch = txtFrequencyPitch,    roll = txtFrequencyRoll  },
                new() { label = lblOffset,     yaw = txtOffsetYaw,       pitch = txtOffsetPitch,       roll = txtOffsetRoll     },
                new() { label = lblPhase,      yaw = txtPhaseYaw,        pitch = txtPhasePitch,        roll = txtPhaseRoll      },
                new() { label = lblDutyCycle,  yaw = txtDutyCycleYaw,    pitch = txtDutyCyclePitch,    roll = txtDutyCycleRoll  },
                new() { label = lblBandwidth,  yaw = txtBandwidthYaw,    pitch = txtBandwidthPitch,    roll = txtBandwidthRoll  },
                new() { label = lblSmoothness, yaw = txtSmoothnessYaw,   pitch = txtSmoothnessPitch,   roll = txtSmoothnessRoll },
            };

            // The combo index is later cast straight to NoiseType and used to index preset.types,
            // so this relies on enum declaration order matching the types array.
            cmboxType.Items.AddRange(Enum.GetNames(typeof(NoiseType)));
            // Suppressed because the grid is still empty here. Saving it into type 0 would clear
            // all three enabled flags from the unchecked boxes.
            suppressEvents = true;
            cmboxType.SelectedIndex = 0;
            suppressEvents = false;

            PopulatePresetComboBox(preset.name);

            bool canManage = presetsList != null && mainProgram != null;
            btnNew.Enabled = canManage;
            btnSave.Enabled = canManage;
            btnDelete.Enabled = canManage;

            // These handlers are attached after PopulatePresetComboBox, so the initial selection
            // runs none of them.
            cmboxPreset.SelectedIndexChanged += cmboxPreset_SelectedIndexChanged;
            btnNew.Click += btnNew_Click;
            btnSave.Click += btnSave_Click;
            btnDelete.Click += btnDelete_Click;

            // Fills the grid for type 0 and sizes the form to the rows that type shows.
            LoadTypeToGrid(0);
        }

        private void cmboxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            // The grid is saved into the old type before currentTypeIndex moves. Swapping the
            // order would copy the old type's values into the newly chosen type.
            SaveGridToType(currentTypeIndex);
            currentTypeIndex = cmboxType.SelectedIndex;
            LoadTypeToGrid(currentTypeIndex);
            pnlPreview.Invalidate();
        }

        private void LoadTypeToGrid(int typeIndex)
        {
            suppressEvents = true;

            NoiseTypeConfig typeCfg = editingPreset.types[typeIndex];
            NoiseType currentType = (NoiseType)typeIndex;

            LoadAxisToGrid(typeCfg.yaw, ckboxEnabledYaw, txtAmplitudeYaw, txtFrequencyYaw, txtOffsetYaw, txtPhaseYaw, txtDutyCycleYaw, txtBandwidthYaw, txtSmoothnessYaw);
            LoadAxisToGrid(typeCfg.pitch, ckboxEnabledPitch, txtAmplitudePitch, txtFrequencyPitch, txtOffsetPitch, txtPhasePitch, txtDutyCyclePitch, txtBandwidthPitch, txtSmoothnessPitch);
            LoadAxisToGrid(typeCfg.roll, ckboxEnabledRoll, txtAmplitudeRoll, txtFrequencyRoll, txtOffsetRoll, txtPhaseRoll, txtDutyCycleRoll, txtBandwidthRoll, txtSmoothnessRoll);

            // This comparison depends on enum declaration order: the periodic waves, declared up to
            // Sawtooth, show the phase row.
            bool showPhase = currentType <= NoiseType.Sawtooth;
            // Despite its name, this flag drives row 2, which is the Frequency row. It hides
            // frequency for Gaussian and Pink.
            bool showDuty = currentType is not NoiseType.Gaussian and not NoiseType.Pink;
            bool showPhaseCol = showPhase;
            // The Duty row (index 5) appears only for Square. Bandwidth appears for Gaussian and
            // Pink, and Smoothness for Brownian and Perlin.
            bool showDutyCol = currentType == NoiseType.Square;
            bool showBandwidth = currentType == NoiseType.Gaussian || currentType == NoiseType.Pink;
            bool showSmoothness = currentType == NoiseType.Brownian || currentType == NoiseType.Perlin;

            // Index i here matches paramRows[i]: Enabled, Amplitude, Frequency, Offset, Phase,
            // Duty, Bandwidth, Smoothness.
            bool[] rowVisible = { true, true, showDuty, true, showPhaseCol, showDutyCol, showBandwidth, showSmoothness };

            // Visible rows are stacked from y=92 in 27 px steps, and hidden rows take no space.
            // With five visible rows, curY ends at 92+5*27=227.
            const int startY = 92;
            const int rowHeight = 27;
            int curY = startY;

            for (int i = 0; i < paramRows.Length; i++)
            {
                ParamRow row = paramRows[i];
                bool visible = rowVisible[i];

                row.label.Visible = visible;
                row.yaw.Visible = visible;
                row.pitch.Visible = visible;
                row.roll.Visible = visible;

                if (visible)
                {
                    // Check boxes sit 37 px right of the text box column so they line up under the
                    // headers. Text rows push their caption 3 px down to align with the text box's
                    // text.
                    bool isCheckbox = row.yaw is CheckBox;
                    int labelYOffset = isCheckbox ? 0 : 3;
                    int yawX = isCheckbox ? 152 : 115;
                    int pitchX = isCheckbox ? 252 : 215;
                    int rollX = isCheckbox ? 352 : 315;

                    row.label.Location = new Point(12, curY + labelYOffset);
                    row.yaw.Location = new Point(yawX, curY);
                    row.pitch.Location = new Point(pitchX, curY);
                    row.roll.Location = new Point(rollX, curY);

                    curY += rowHeight;
                }
            }

            // Continuing the five-row example with the 180 px panel: the panel goes at y=237, the
            // buttons at 237+180+10=427, and the client height becomes 237+180+50=467.
            int pnlY = curY + 10;
            pnlPreview.Location = new Point(12, pnlY);
            int formH = pnlY + pnlPreview.Height + 50;
            btnOK.Location = new Point(btnOK.Location.X, pnlY + pnlPreview.Height + 10);
            btnCancel.Location = new Point(btnCancel.Location.X, pnlY + pnlPreview.Height + 10);
            ClientSize = new Size(ClientSize.Width, formH);

            suppressEvents = false;
        }

        /// <summary>
        /// Shows two decimals, or one for phase and duty. Because all fields are re-parsed on any
        /// later change, an amplitude of 0.125 shown as "0.13" is stored as 0.13 once any other
        /// field of that type is edited. Setting Text raises TextChanged, and OnParameterChanged
        /// ignores it while suppressEvents is set.
        /// </summary>
        private void LoadAxisToGrid(NoiseAxisConfig cfg,
                                     CheckBox enabledCb, TextBox amp, TextBox freq,
                                     TextBox offset, TextBox phase, TextBox dutyCycle,
                                     TextBox bandwidth, TextBox smoothness)
        {
            enabledCb.Checked = cfg.enabled;
            amp.Text = cfg.amplitude.ToString("F2");
            freq.Text = cfg.frequency.ToString("F2");
            offset.Text = cfg.offset.ToString("F2");
            phase.Text = cfg.phase.ToString("F1");
            dutyCycle.Text = cfg.dutyCycle.ToString("F1");
            bandwidth.Text = cfg.bandwidth.ToString("F2");
            smoothness.Text = cfg.smoothness.ToString("F2");
        }

        /// <summary>
        /// Writes every field of all three axes, including rows that are hidden. Those rows still
        /// hold the text loaded for this type, so their values go back unchanged apart from display
        /// rounding.
        /// </summary>
        private void SaveGridToType(int typeIndex)
        {
            var typeCfg = editingPreset.types[typeIndex];
            SaveAxisFromGrid(typeCfg.yaw,
                             ckboxEnabledYaw, txtAmplitudeYaw, txtFrequencyYaw,
                             txtOffsetYaw, txtPhaseYaw, txtDutyCycleYaw,
                             txtBandwidthYaw, txtSmoothnessYaw);
            SaveAxisFromGrid(typeCfg.pitch,
                             ckboxEnabledPitch, txtAmplitudePitch, txtFrequencyPitch,
                             txtOffsetPitch, txtPhasePitch, txtDutyCyclePitch,
                             txtBandwidthPitch, txtSmoothnessPitch);
            SaveAxisFromGrid(typeCfg.roll,
                             ckboxEnabledRoll, txtAmplitudeRoll, txtFrequencyRoll,
                             txtOffsetRoll, txtPhaseRoll, txtDutyCycleRoll,
                             txtBandwidthRoll, txtSmoothnessRoll);
        }

        /// <summary>
        /// A field whose text does not parse keeps its previous value. For example, clearing the
        /// amplitude box to retype it leaves the old amplitude in place until a valid number is
        /// entered.
        /// </summary>
        private void SaveAxisFromGrid(NoiseAxisConfig cfg,
                                       CheckBox enabledCb, TextBox amp, TextBox freq,
                                       TextBox offset, TextBox phase, TextBox dutyCycle,
                                       TextBox bandwidth, TextBox smoothness)
        {
            cfg.enabled     = enabledCb.Checked;
            cfg.amplitude   = ParseFloat(amp,       cfg.amplitude);
            cfg.frequency   = ParseFloat(freq,      cfg.frequency);
            cfg.offset      = ParseFloat(offset,    cfg.offset);
            cfg.phase       = ParseFloat(phase,     cfg.phase);
            cfg.dutyCycle   = ParseFloat(dutyCycle, cfg.dutyCycle);
            cfg.bandwidth   = ParseFloat(bandwidth, cfg.bandwidth);
            cfg.smoothness  = ParseFloat(smoothness, cfg.smoothness);
        }

        /// <summary>
        /// Each keystroke or tick is stored at once. Check box changes also raise
        /// NoiseEnabledChanged.
        /// </summary>
        private void OnParameterChanged(object sender, EventArgs e)
        {
            if (suppressEvents) return;

            SaveGridToType(currentTypeIndex);
            if (sender is CheckBox)
                NoiseEnabledChanged?.Invoke(this, EventArgs.Empty);
            // Restarting the 100 ms timer means a burst of keystrokes leads to one repaint, 100 ms
            // after the last one.
            tmrPreviewDebounce.Stop();
            tmrPreviewDebounce.Start();
        }

        private void tmrPreviewDebounce_Tick(object sender, EventArgs e)
        {
            // Stopped first so the timer fires once per burst rather than every 100 ms.
            tmrPreviewDebounce.Stop();
            pnlPreview.Invalidate();
        }

        /// <summary>
        /// Runs under suppressEvents so refilling and reselecting does not load a preset. If the
        /// name is not found, the first item is selected.
        /// </summary>
        private void PopulatePresetComboBox(string selectedName)
        {
            suppressEvents = true;
            cmboxPreset.Items.Clear();
            if (presetsList != null)
                foreach (var p in presetsList)
                    cmboxPreset.Items.Add(p.name);
            else
                cmboxPreset.Items.Add(selectedName);

            int idx = cmboxPreset.Items.IndexOf(selectedName);
            cmboxPreset.SelectedIndex = idx >= 0 ? idx : 0;
            suppressEvents = false;
        }

        /// <summary>
        /// The working copy, including edits not stored with Save, is replaced by a copy of the
        /// chosen list entry. The selected type tab stays the same.
        /// </summary>
        private void cmboxPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents || presetsList == null) return;

            string selected = cmboxPreset.SelectedItem as string;
            if (string.IsNullOrEmpty(selected)) return;

            // The match is an exact, case-sensitive name comparison, and the first match wins.
            var found = presetsList.Find(p => p.name == selected);
            if (found != null)
            {
                SaveGridToType(currentTypeIndex);
                editingPreset = DeepCopyPreset(found);
                LoadTypeToGrid(currentTypeIndex);
                pnlPreview.Invalidate();
                NoiseEnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Only reachable when the list and program were supplied, since the button is otherwise
        /// disabled. Blank names and exact duplicates are refused.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            string newName = Interaction.InputBox("Enter a name for the new noise preset:", "New Preset", "");
            if (string.IsNullOrWhiteSpace(newName)) return;

            if (presetsList.Exists(p => p.name == newName))
            {
                MessageBox.Show($"A preset named \"{newName}\" already exists.", "Already Exists", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SaveGridToType(currentTypeIndex);

            // The new preset is cloned from the working copy, unsaved edits included. The list and
            // registry get that copy, and the form keeps a separate copy, so later edits do not
            // reach the list entry until Save.
            var newPreset = DeepCopyPreset(editingPreset);
            newPreset.name = newName;
            presetsList.Add(newPreset);
            mainProgram._publicFunctions.WriteToRegistry(newPreset, newName);

            editingPreset = DeepCopyPreset(newPreset);
            PopulatePresetComboBox(newName);
        }

        /// <summary>
        /// Stores the working copy over the list entry with the same name and persists it. If no
        /// entry matches, nothing is written for the preset, but the profile still takes the name.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveGridToType(currentTypeIndex);
            string name = editingPreset.name;
            int idx = presetsList.FindIndex(p => p.name == name);
            if (idx >= 0)
            {
                presetsList[idx] = DeepCopyPreset(editingPreset);
                mainProgram._publicFunctions.WriteToRegistry(presetsList[idx], name);
            }

            // The profile's choice is updated in memory first. If the registry key under
            // registryLocation\Input\<profile name> is missing, only that in-memory change
            // remains.
            mainProgram.currentInputProfile.noisePresetName = name;
            string profileName = mainProgram.currentInputProfile.name;
            string subKeyPath = mainProgram.registryLocation + "\\Input\\" + profileName;
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(subKeyPath, true))
            {
                if (k == null)
                    return;
                k.SetValue("Noise_Preset_Name", name);
            }
        }

        /// <summary>
        /// The count check guarantees that presetsList[0] exists after removal. RemoveAll drops
        /// every entry that has this name.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (presetsList.Count <= 1)
            {
                MessageBox.Show("Cannot delete the last remaining preset.", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string name = editingPreset.name;
            if (MessageBox.Show($"Delete preset \"{name}\"?", "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            presetsList.RemoveAll(p => p.name == name);
            mainProgram._publicFunctions.DeleteRegistryClass<Input.NoisePreset>(name);

            // The first remaining preset becomes the working copy. The combo box is refilled under
            // suppression, so, unlike a manual selection, NoiseEnabledChanged is not raised here.
            var first = presetsList[0];
            editingPreset = DeepCopyPreset(first);
            PopulatePresetComboBox(first.name);
            LoadTypeToGrid(currentTypeIndex);
            pnlPreview.Invalidate();
        }

        /// <summary>
        /// Edits are already stored as they are typed, so saving here only reaffirms the grid.
        /// Likewise, Cancel does not undo them, and EditedPreset still returns them after Cancel.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveGridToType(currentTypeIndex);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pnlPreview_Paint(object sender, PaintEventArgs e)
            => DrawWaveformPreview(e.Graphics, pnlPreview.ClientSize);

        /// <summary>
        /// A new generator on every paint means the preview always starts from a fresh generator
        /// state. There is one sample per pixel column, with dt=2/w, so the panel spans 2 time
        /// units: a 440 px width gives dt of about 0.0045.
        /// </summary>
        private void DrawWaveformPreview(Graphics g, Size size)
        {
            g.Clear(System.Drawing.Color.Black);
            if (size.Width < 2 || size.Height < 2) return;

            var noise = new NoiseGenerator();
            noise.LoadSettings(editingPreset);

            int   w  = size.Width;
            double dt = 2.0 / w;

            float[] yawSamples   = new float[w];
            float[] pitchSamples = new float[w];
            float[] rollSamples  = new float[w];
            // The value starts above zero so the scale below never divides by zero. It then grows
            // to the largest absolute sample across all axes, so the three traces share one scale.
            float halfRange      = 0.001f;

            for (int x = 0; x < w; x++)
            {
                ThreeAxis v = noise.Generate(dt);
                yawSamples[x]   = v.yaw;
                pitchSamples[x] = v.pitch;
                rollSamples[x]  = v.roll;
                float m = Math.Max(Math.Abs(v.yaw), Math.Max(Math.Abs(v.pitch), Math.Abs(v.roll)));
                if (m > halfRange) halfRange = m;
            }

            float centerY = size.Height / 2f;

            using (var axisPen = new Pen(System.Drawing.Color.FromArgb(40, 255, 255, 255)))
                g.DrawLine(axisPen, 0, centerY, size.Width, centerY);

            // Keeps the peak 8 px inside the edge. For example, a height of 180 with a peak of 2.0
            // gives scale=(90-8)/2=41.
            float scale = (size.Height / 2f - 8f) / halfRange;

            DrawWaveform(g, yawSamples,   scale, centerY, colorYaw);
            DrawWaveform(g, pitchSamples, scale, centerY, colorPitch);
            DrawWaveform(g, rollSamples,  scale, centerY, colorRoll);

            DrawLegend(g, size);
        }

        private void DrawWaveform(Graphics g, float[] samples, float scale, float centerY, System.Drawing.Color color)
        {
            if (samples.Length < 2) return;

            // An axis whose samples all stay within 1e-4 of zero is not drawn, so disabled or flat
            // axes leave the centre line visible.
            bool inactive = true;
            for (int i = 0; i < samples.Length; i++)
                if (Math.Abs(samples[i]) > 1e-4f) { inactive = false; break; }
            if (inactive) return;

            using var pen = new Pen(color, 1.5f);
            for (int x = 1; x < samples.Length; x++)
            {
                // Values are subtracted because screen y grows downward, so positive samples plot
                // above the centre line.
                float y0 = centerY - samples[x - 1] * scale;
                float y1 = centerY - samples[x]     * scale;
                g.DrawLine(pen, x - 1, y0, x, y1);
            }
        }

        private void DrawLegend(Graphics g, Size size)
        {
            const int lineLen = 15, rowH = 14;
            // The legend sits 55 px from the right edge. The 15 px colour swatch is followed by
            // its text 3 px later, with 14 px per row.
            int lx = size.Width - 55, legendX = lx + lineLen + 3;
            int ly = 5;

            using var font  = new Font("Maven Pro", 6.5f);
            using var brush = new SolidBrush(System.Drawing.Color.FromArgb(180, 255, 255, 255));

            using var penY = new Pen(colorYaw,   2f);
            g.DrawLine(penY, lx, ly + 6, lx + lineLen, ly + 6);
            g.DrawString("Yaw",   font, brush, legendX, ly);
            ly += rowH;

            using var penP = new Pen(colorPitch, 2f);
            g.DrawLine(penP, lx, ly + 6, lx + lineLen, ly + 6);
            g.DrawString("Pitch", font, brush, legendX, ly);
            ly += rowH;

            using var penR = new Pen(colorRoll,  2f);
            g.DrawLine(penR, lx, ly + 6, lx + lineLen, ly + 6);
            g.DrawString("Roll",  font, brush, legendX, ly);
        }

        /// <summary>
        /// Parses with the current culture, as the F-format strings in LoadAxisToGrid also use it,
        /// so displayed values round-trip.
        /// </summary>
        private static float ParseFloat(TextBox txt, float fallback)
            => float.TryParse(txt.Text, out float v) ? v : fallback;

        /// <summary>
        /// Builds a new types array and new axis configs, so edits to the copy never reach the
        /// source. The array length follows the source.
        /// </summary>
        private static NoisePreset DeepCopyPreset(NoisePreset source)
        {
            int n = source.types.Length;
            var newTypes = new NoiseTypeConfig[n];
            for (int i = 0; i < n; i++)
                newTypes[i] = new NoiseTypeConfig(
                    CopyAxisConfig(source.types[i].yaw),
                    CopyAxisConfig(source.types[i].pitch),
                    CopyAxisConfig(source.types[i].roll));
            return new NoisePreset(source.name, newTypes);
        }

        private static NoiseAxisConfig CopyAxisConfig(NoiseAxisConfig src)
            => new NoiseAxisConfig(src.enabled, src.amplitude, src.frequency,
                                   src.offset, src.phase, src.dutyCycle,
                                   src.bandwidth, src.smoothness);

        /// <summary>
        /// components owns the debounce timer, so disposing it also releases the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row positions set here are overwritten by LoadTypeToGrid. Grid and type-combo events are
        /// wired here, while the preset controls are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblPreset = new Label();
            cmboxPreset = new ComboBox();
            btnNew = new Button();
            btnSave = new Button();
            btnDelete = new Button();
            lblType = new Label();
            cmboxType = new ComboBox();
            lblColYaw = new Label();
            lblColPitch = new Label();
            lblColRoll = new Label();
            lblEnabled = new Label();
            ckboxEnabledYaw = new CheckBox();
            ckboxEnabledPitch = new CheckBox();
            ckboxEnabledRoll = new CheckBox();
            lblAmplitude = new Label();
            txtAmplitudeYaw = new TextBox();
            txtAmplitudePitch = new TextBox();
            txtAmplitudeRoll = new TextBox();
            lblFrequency = new Label();
            txtFrequencyYaw = new TextBox();
            txtFrequencyPitch = new TextBox();
            txtFrequencyRoll = new TextBox();
            lblOffset = new Label();
            txtOffsetYaw = new TextBox();
            txtOffsetPitch = new TextBox();
            txtOffsetRoll = new TextBox();
            lblPhase = new Label();
            txtPhaseYaw = new TextBox();
            txtPhasePitch = new TextBox();
            txtPhaseRoll = new TextBox();
            lblDutyCycle = new Label();
            txtDutyCycleYaw = new TextBox();
            txtDutyCyclePitch = new TextBox();
            txtDutyCycleRoll = new TextBox();
            lblBandwidth = new Label();
            txtBandwidthYaw = new TextBox();
            txtBandwidthPitch = new TextBox();
            txtBandwidthRoll = new TextBox();
            lblSmoothness = new Label();
            txtSmoothnessYaw = new TextBox();
            txtSmoothnessPitch = new TextBox();
            txtSmoothnessRoll = new TextBox();
            pnlPreview = new Panel();
            btnOK = new Button();
            btnCancel = new Button();
            tmrPreviewDebounce = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            // 
            // lblPreset
            // 
            lblPreset.AutoSize = true;
            lblPreset.Location = new Point(12, 15);
            lblPreset.Name = "lblPreset";
            lblPreset.Size = new Size(45, 15);
            lblPreset.Text = "Preset:";
            // 
            // cmboxPreset
            // 
            cmboxPreset.DropDownStyle = ComboBoxStyle.DropDownList;
            cmboxPreset.Location = new Point(65, 12);
            cmboxPreset.Name = "cmboxPreset";
            cmboxPreset.Size = new Size(200, 23);
            // 
            // btnNew
            // 
            btnNew.Location = new Point(275, 11);
            btnNew.Name = "btnNew";
            btnNew.Size = new Size(55, 25);
            btnNew.Text = "New";
            btnNew.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(335, 11);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(55, 25);
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            btnDelete.Location = new Point(395, 11);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(55, 25);
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = true;
            // 
            // lblType
            // 
            lblType.AutoSize = true;
            lblType.Location = new Point(12, 48);
            lblType.Name = "lblType";
            lblType.Size = new Size(50, 15);
            lblType.Text = "Editing:";
            // 
            // cmboxType
            // 
            cmboxType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmboxType.Location = new Point(65, 45);
            cmboxType.Name = "cmboxType";
            cmboxType.Size = new Size(150, 23);
            cmboxType.SelectedIndexChanged += cmboxType_SelectedIndexChanged;
            // 
            // lblColYaw
            // 
            lblColYaw.AutoSize = true;
            lblColYaw.Font = new Font("Maven Pro", 8f, FontStyle.Bold);
            lblColYaw.Location = new Point(137, 75);
            lblColYaw.Name = "lblColYaw";
            lblColYaw.Size = new Size(30, 15);
            lblColYaw.Text = "Yaw";
            // 
            // lblColPitch
            // 
            lblColPitch.AutoSize = true;
            lblColPitch.Font = new Font("Maven Pro", 8f, FontStyle.Bold);
            lblColPitch.Location = new Point(237, 75);
            lblColPitch.Name = "lblColPitch";
            lblColPitch.Size = new Size(35, 15);
            lblColPitch.Text = "Pitch";
            // 
            // lblColRoll
            // 
            lblColRoll.AutoSize = true;
            lblColRoll.Font = new Font("Maven Pro", 8f, FontStyle.Bold);
            lblColRoll.Location = new Point(340, 75);
            lblColRoll.Name = "lblColRoll";
            lblColRoll.Size = new Size(30, 15);
            lblColRoll.Text = "Roll";
            // 
            // lblEnabled
            // 
            lblEnabled.AutoSize = true;
            lblEnabled.Location = new Point(12, 95);
            lblEnabled.Name = "lblEnabled";
            lblEnabled.Size = new Size(52, 15);
            lblEnabled.Text = "Enabled";
            // 
            // ckboxEnabledYaw
            // 
            ckboxEnabledYaw.Location = new Point(152, 94);
            ckboxEnabledYaw.Name = "ckboxEnabledYaw";
            ckboxEnabledYaw.Size = new Size(15, 15);
            ckboxEnabledYaw.UseVisualStyleBackColor = true;
            ckboxEnabledYaw.CheckedChanged += OnParameterChanged;
            // 
            // ckboxEnabledPitch
            // 
            ckboxEnabledPitch.Location = new Point(252, 94);
            ckboxEnabledPitch.Name = "ckboxEnabledPitch";
            ckboxEnabledPitch.Size = new Size(15, 15);
            ckboxEnabledPitch.UseVisualStyleBackColor = true;
            ckboxEnabledPitch.CheckedChanged += OnParameterChanged;
            // 
            // ckboxEnabledRoll
            // 
            ckboxEnabledRoll.Location = new Point(352, 94);
            ckboxEnabledRoll.Name = "ckboxEnabledRoll";
            ckboxEnabledRoll.Size = new Size(15, 15);
            ckboxEnabledRoll.UseVisualStyleBackColor = true;
            ckboxEnabledRoll.CheckedChanged += OnParameterChanged;
            // 
            // lblAmplitude
            // 
            lblAmplitude.AutoSize = true;
            lblAmplitude.Location = new Point(12, 122);
            lblAmplitude.Name = "lblAmplitude";
            lblAmplitude.Size = new Size(62, 15);
            lblAmplitude.Text = "Amplitude";
            // 
            // txtAmplitudeYaw
            // 
            txtAmplitudeYaw.Location = new Point(115, 119);
            txtAmplitudeYaw.Name = "txtAmplitudeYaw";
            txtAmplitudeYaw.Size = new Size(80, 23);
            txtAmplitudeYaw.TextAlign = HorizontalAlignment.Right;
            txtAmplitudeYaw.TextChanged += OnParameterChanged;
            // 
            // txtAmplitudePitch
            // 
            txtAmplitudePitch.Location = new Point(215, 119);
            txtAmplitudePitch.Name = "txtAmplitudePitch";
            txtAmplitudePitch.Size = new Size(80, 23);
            txtAmplitudePitch.TextAlign = HorizontalAlignment.Right;
            txtAmplitudePitch.TextChanged += OnParameterChanged;
            // 
            // txtAmplitudeRoll
            // 
            txtAmplitudeRoll.Location = new Point(315, 119);
            txtAmplitudeRoll.Name = "txtAmplitudeRoll";
            txtAmplitudeRoll.Size = new Size(80, 23);
            txtAmplitudeRoll.TextAlign = HorizontalAlignment.Right;
            txtAmplitudeRoll.TextChanged += OnParameterChanged;
            // 
            // lblFrequency
            // 
            lblFrequency.AutoSize = true;
            lblFrequency.Location = new Point(12, 149);
            lblFrequency.Name = "lblFrequency";
            lblFrequency.Size = new Size(65, 15);
            lblFrequency.Text = "Frequency";
            // 
            // txtFrequencyYaw
            // 
            txtFrequencyYaw.Location = new Point(115, 146);
            txtFrequencyYaw.Name = "txtFrequencyYaw";
            txtFrequencyYaw.Size = new Size(80, 23);
            txtFrequencyYaw.TextAlign = HorizontalAlignment.Right;
            txtFrequencyYaw.TextChanged += OnParameterChanged;
            // 
            // txtFrequencyPitch
            // 
            txtFrequencyPitch.Location = new Point(215, 146);
            txtFrequencyPitch.Name = "txtFrequencyPitch";
            txtFrequencyPitch.Size = new Size(80, 23);
            txtFrequencyPitch.TextAlign = HorizontalAlignment.Right;
            txtFrequencyPitch.TextChanged += OnParameterChanged;
            // 
            // txtFrequencyRoll
            // 
            txtFrequencyRoll.Location = new Point(315, 146);
            txtFrequencyRoll.Name = "txtFrequencyRoll";
            txtFrequencyRoll.Size = new Size(80, 23);
            txtFrequencyRoll.TextAlign = HorizontalAlignment.Right;
            txtFrequencyRoll.TextChanged += OnParameterChanged;
            // 
            // lblOffset
            // 
            lblOffset.AutoSize = true;
            lblOffset.Location = new Point(12, 176);
            lblOffset.Name = "lblOffset";
            lblOffset.Size = new Size(40, 15);
            lblOffset.Text = "Offset";
            // 
            // txtOffsetYaw
            // 
            txtOffsetYaw.Location = new Point(115, 173);
            txtOffsetYaw.Name = "txtOffsetYaw";
            txtOffsetYaw.Size = new Size(80, 23);
            txtOffsetYaw.TextAlign = HorizontalAlignment.Right;
            txtOffsetYaw.TextChanged += OnParameterChanged;
            // 
            // txtOffsetPitch
            // 
            txtOffsetPitch.Location = new Point(215, 173);
            txtOffsetPitch.Name = "txtOffsetPitch";
            txtOffsetPitch.Size = new Size(80, 23);
            txtOffsetPitch.TextAlign = HorizontalAlignment.Right;
            txtOffsetPitch.TextChanged += OnParameterChanged;
            // 
            // txtOffsetRoll
            // 
            txtOffsetRoll.Location = new Point(315, 173);
            txtOffsetRoll.Name = "txtOffsetRoll";
            txtOffsetRoll.Size = new Size(80, 23);
            txtOffsetRoll.TextAlign = HorizontalAlignment.Right;
            txtOffsetRoll.TextChanged += OnParameterChanged;
            // 
            // lblPhase
            // 
            lblPhase.AutoSize = true;
            lblPhase.Location = new Point(12, 203);
            lblPhase.Name = "lblPhase";
            lblPhase.Size = new Size(60, 15);
            lblPhase.Text = "Phase (d)";
            // 
            // txtPhaseYaw
            // 
            txtPhaseYaw.Location = new Point(115, 200);
            txtPhaseYaw.Name = "txtPhaseYaw";
            txtPhaseYaw.Size = new Size(80, 23);
            txtPhaseYaw.TextAlign = HorizontalAlignment.Right;
            txtPhaseYaw.TextChanged += OnParameterChanged;
            // 
            // txtPhasePitch
            // 
            txtPhasePitch.Location = new Point(215, 200);
            txtPhasePitch.Name = "txtPhasePitch";
            txtPhasePitch.Size = new Size(80, 23);
            txtPhasePitch.TextAlign = HorizontalAlignment.Right;
            txtPhasePitch.TextChanged += OnParameterChanged;
            // 
            // txtPhaseRoll
            // 
            txtPhaseRoll.Location = new Point(315, 200);
            txtPhaseRoll.Name = "txtPhaseRoll";
            txtPhaseRoll.Size = new Size(80, 23);
            txtPhaseRoll.TextAlign = HorizontalAlignment.Right;
            txtPhaseRoll.TextChanged += OnParameterChanged;
            // 
            // lblDutyCycle
            // 
            lblDutyCycle.AutoSize = true;
            lblDutyCycle.Location = new Point(12, 230);
            lblDutyCycle.Name = "lblDutyCycle";
            lblDutyCycle.Size = new Size(55, 15);
            lblDutyCycle.Text = "Duty (%)";
            // 
            // txtDutyCycleYaw
            // 
            txtDutyCycleYaw.Location = new Point(115, 227);
            txtDutyCycleYaw.Name = "txtDutyCycleYaw";
            txtDutyCycleYaw.Size = new Size(80, 23);
            txtDutyCycleYaw.TextAlign = HorizontalAlignment.Right;
            txtDutyCycleYaw.TextChanged += OnParameterChanged;
            // 
            // txtDutyCyclePitch
            // 
            txtDutyCyclePitch.Location = new Point(215, 227);
            txtDutyCyclePitch.Name = "txtDutyCyclePitch";
            txtDutyCyclePitch.Size = new Size(80, 23);
            txtDutyCyclePitch.TextAlign = HorizontalAlignment.Right;
            txtDutyCyclePitch.TextChanged += OnParameterChanged;
            // 
            // txtDutyCycleRoll
            // 
            txtDutyCycleRoll.Location = new Point(315, 227);
            txtDutyCycleRoll.Name = "txtDutyCycleRoll";
            txtDutyCycleRoll.Size = new Size(80, 23);
            txtDutyCycleRoll.TextAlign = HorizontalAlignment.Right;
            txtDutyCycleRoll.TextChanged += OnParameterChanged;
            // 
            // lblBandwidth
            // 
            lblBandwidth.AutoSize = true;
            lblBandwidth.Location = new Point(12, 257);
            lblBandwidth.Name = "lblBandwidth";
            lblBandwidth.Size = new Size(65, 15);
            lblBandwidth.Text = "Bandwidth";
            // 
            // txtBandwidthYaw
            // 
            txtBandwidthYaw.Location = new Point(115, 254);
            txtBandwidthYaw.Name = "txtBandwidthYaw";
            txtBandwidthYaw.Size = new Size(80, 23);
            txtBandwidthYaw.TextAlign = HorizontalAlignment.Right;
            txtBandwidthYaw.TextChanged += OnParameterChanged;
            // 
            // txtBandwidthPitch
            // 
            txtBandwidthPitch.Location = new Point(215, 254);
            txtBandwidthPitch.Name = "txtBandwidthPitch";
            txtBandwidthPitch.Size = new Size(80, 23);
            txtBandwidthPitch.TextAlign = HorizontalAlignment.Right;
            txtBandwidthPitch.TextChanged += OnParameterChanged;
            // 
            // txtBandwidthRoll
            // 
            txtBandwidthRoll.Location = new Point(315, 254);
            txtBandwidthRoll.Name = "txtBandwidthRoll";
            txtBandwidthRoll.Size = new Size(80, 23);
            txtBandwidthRoll.TextAlign = HorizontalAlignment.Right;
            txtBandwidthRoll.TextChanged += OnParameterChanged;
            // 
            // lblSmoothness
            // 
            lblSmoothness.AutoSize = true;
            lblSmoothness.Location = new Point(12, 284);
            lblSmoothness.Name = "lblSmoothness";
            lblSmoothness.Size = new Size(72, 15);
            lblSmoothness.Text = "Smoothness";
            // 
            // txtSmoothnessYaw
            // 
            txtSmoothnessYaw.Location = new Point(115, 281);
            txtSmoothnessYaw.Name = "txtSmoothnessYaw";
            txtSmoothnessYaw.Size = new Size(80, 23);
            txtSmoothnessYaw.TextAlign = HorizontalAlignment.Right;
            txtSmoothnessYaw.TextChanged += OnParameterChanged;
            // 
            // txtSmoothnessPitch
            // 
            txtSmoothnessPitch.Location = new Point(215, 281);
            txtSmoothnessPitch.Name = "txtSmoothnessPitch";
            txtSmoothnessPitch.Size = new Size(80, 23);
            txtSmoothnessPitch.TextAlign = HorizontalAlignment.Right;
            txtSmoothnessPitch.TextChanged += OnParameterChanged;
            // 
            // txtSmoothnessRoll
            // 
            txtSmoothnessRoll.Location = new Point(315, 281);
            txtSmoothnessRoll.Name = "txtSmoothnessRoll";
            txtSmoothnessRoll.Size = new Size(80, 23);
            txtSmoothnessRoll.TextAlign = HorizontalAlignment.Right;
            txtSmoothnessRoll.TextChanged += OnParameterChanged;
            // 
            // pnlPreview
            // 
            pnlPreview.BackColor = System.Drawing.Color.Black;
            pnlPreview.BorderStyle = BorderStyle.FixedSingle;
            pnlPreview.Location = new Point(12, 315);
            pnlPreview.Name = "pnlPreview";
            pnlPreview.Size = new Size(440, 180);
            pnlPreview.Paint += pnlPreview_Paint;
            // 
            // btnOK
            // 
            btnOK.Font = new Font("Maven Pro", 9f, FontStyle.Bold);
            btnOK.Location = new Point(285, 505);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(80, 28);
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Font = new Font("Maven Pro", 9f, FontStyle.Bold);
            btnCancel.Location = new Point(375, 505);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(80, 28);
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // tmrPreviewDebounce
            // 
            tmrPreviewDebounce.Interval = 100;
            tmrPreviewDebounce.Tick += tmrPreviewDebounce_Tick;
            // 
            // NoiseSettingsForm
            // 
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.LightSlateGray;
            ClientSize = new Size(465, 545);
            Controls.Add(lblPreset);
            Controls.Add(cmboxPreset);
            Controls.Add(btnNew);
            Controls.Add(btnSave);
            Controls.Add(btnDelete);
            Controls.Add(lblType);
            Controls.Add(cmboxType);
            Controls.Add(lblColYaw);
            Controls.Add(lblColPitch);
            Controls.Add(lblColRoll);
            Controls.Add(lblEnabled);
            Controls.Add(ckboxEnabledYaw);
            Controls.Add(ckboxEnabledPitch);
            Controls.Add(ckboxEnabledRoll);
            Controls.Add(lblAmplitude);
            Controls.Add(txtAmplitudeYaw);
            Controls.Add(txtAmplitudePitch);
            Controls.Add(txtAmplitudeRoll);
            Controls.Add(lblFrequency);
            Controls.Add(txtFrequencyYaw);
            Controls.Add(txtFrequencyPitch);
            Controls.Add(txtFrequencyRoll);
            Controls.Add(lblOffset);
            Controls.Add(txtOffsetYaw);
            Controls.Add(txtOffsetPitch);
            Controls.Add(txtOffsetRoll);
            Controls.Add(lblPhase);
            Controls.Add(txtPhaseYaw);
            Controls.Add(txtPhasePitch);
            Controls.Add(txtPhaseRoll);
            Controls.Add(lblDutyCycle);
            Controls.Add(txtDutyCycleYaw);
            Controls.Add(txtDutyCyclePitch);
            Controls.Add(txtDutyCycleRoll);
            Controls.Add(lblBandwidth);
            Controls.Add(txtBandwidthYaw);
            Controls.Add(txtBandwidthPitch);
            Controls.Add(txtBandwidthRoll);
            Controls.Add(lblSmoothness);
            Controls.Add(txtSmoothnessYaw);
            Controls.Add(txtSmoothnessPitch);
            Controls.Add(txtSmoothnessRoll);
            Controls.Add(pnlPreview);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Font = new Font("Maven Pro", 8f);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NoiseSettingsForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Noise Settings";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
