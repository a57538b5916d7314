/*
 * Edits one ModelViewer chosen from a shared list: each setting gets a numeric box, most also get
 * a slider, and user changes are pushed straight to the viewer. The constructor lays out the
 * controls, then LoadCurrentValues copies the viewer's state into them and records it for Reset.
 * The box and slider handlers share one _updatingControls flag: the handler that sets it may write
 * sibling controls while the others return early, so no change echoes back. Window position boxes
 * hold scene position divided by a scale-based sensitivity and are recomputed after scale edits.
 * After Load, controls rescale with the client area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace _norvoNo
{
    using ThreeAxis = PeldeTorProgram.ThreeAxis;

    /// <summary>
    /// Every handler reaches the viewer through the _modelViewer field, so switching profiles
    /// retargets all of them without rebuilding any control.
    /// </summary>
    public class ModelAdjust : Form
    {
        /// <summary>
        /// Not readonly because the profile selector replaces it; the lambdas read this field each
        /// time they run, not when they were created.
        /// </summary>
        private ModelViewer _modelViewer;
        /// <summary>
        /// The profile selector turns its selected index straight into an index here, which relies
        /// on the combo items having been added in this list's order.
        /// </summary>
        private readonly List<ModelViewer> _modelViewersList;
        /// <summary>
        /// Names offered by the STL selector; a chosen name is written to the viewer's model field
        /// before LoadSTL is called.
        /// </summary>
        private readonly List<string> _availableSTLsList;
        /// <summary>
        /// Used only by Save, which hands it the current viewer, the whole list and the viewer's
        /// name.
        /// </summary>
        private readonly PublicFunctions _publicFunctions;

        // Controls
        private NumericUpDown numCoMX, numCoMY, numCoMZ;
        /// <summary>
        /// Position sliders run at ten times their box (-5000..5000 against -500..500), so each
        /// slider step is 0.1 in the box.
        /// </summary>
        private TrackBar trackCoMX, trackCoMY, trackCoMZ;
        /// <summary>
        /// Angle boxes span -180..180 degrees, while their sliders only span -2..2, one step per 90
        /// degrees.
        /// </summary>
        private NumericUpDown numCoMYaw, numCoMPitch, numCoMRoll;
        private TrackBar trackCoMYaw, trackCoMPitch, trackCoMRoll;
        /// <summary>
        /// Window position boxes are in box units: the viewer receives each box value multiplied by
        /// GetPositionSensitivity().
        /// </summary>
        private NumericUpDown numWinX, numWinY, numWinZ;
        private TrackBar trackWinX, trackWinY, trackWinZ;
        private NumericUpDown numYaw, numPitch, numRoll;
        private TrackBar trackYaw, trackPitch, trackRoll;
        /// <summary>
        /// Scale has one box and two sliders (coarse is logarithmic, fine is a percentage), while
        /// zoom has one box and one whole-number slider.
        /// </summary>
        private NumericUpDown numScale, numZoom;
        private TrackBar trackScaleCoarse, trackScaleFine, trackZoomCoarse;
        /// <summary>
        /// Kept as fields so StoreOriginalSizes can register them by name; the zoom label is
        /// created with empty text.
        /// </summary>
        private Label lblScaleCoarse, lblScaleFine, lblZoomCoarse;
        /// <summary>
        /// Ground and sky lighting: the boxes hold 0..1 and their sliders 0..10, so one slider step
        /// is a tenth.
        /// </summary>
        private NumericUpDown numAmbient, numDiffuse;
        private TrackBar trackAmbient, trackDiffuse;
        /// <summary>
        /// Neither checkbox handler checks _updatingControls, so setting Checked from code also
        /// writes the viewer and redraws whenever the state changes.
        /// </summary>
        private CheckBox chkShowAxis, chkOrthographic;
        private Button btnReset, btnSave, btnClose, btnFitToView, btnCenter;
        private ComboBox cmbModelSelector, cmbSTLSelector;

        // State
        private bool _updatingControls = false;
        /// <summary>
        /// Client area recorded at Load; it stays empty until then, and ResizeChildrenControls
        /// returns while its width or height is zero, which also keeps the divisions in
        /// ResizeControl away from zero.
        /// </summary>
        private Rectangle origRectForm;

        // Original values
        private ThreeAxis _originalCoM, _originalWindowPos, _originalOrientation, _originalOrientationCoM;
        /// <summary>
        /// Snapshot of the viewer taken by LoadCurrentValues, at construction and again on every
        /// profile switch; Reset restores from these fields.
        /// </summary>
        private float _originalScale, _originalZoom, _originalAmbient, _originalDiffuse;
        private bool _originalShowAxis;

        // Resize tracking
        private readonly Dictionary<Control, Rectangle> originalRects = new();
        /// <summary>
        /// Keyed by the same controls as originalRects; ResizeControlRecursive only touches
        /// controls that appear in both dictionaries.
        /// </summary>
        private readonly Dictionary<Control, float> originalFontSizes = new();
        /// <summary>
        /// Multiplier on the rescaled font size; at 1.0 fonts grow by exactly the smaller of the
        /// two axis scale factors.
        /// </summary>
        private readonly float adjustFontScale = 1.0f;

        /// <summary>
        /// The profile selector preselects by modelViewer.name and later maps each selection by
        /// index into modelViewersList.
        /// </summary>
        public ModelAdjust(ModelViewer modelViewer, List<ModelViewer> modelViewersList,
                          List<string> availableSTLsList, PublicFunctions publicFunctions)
        {
            _modelViewer = modelViewer;
            _modelViewersList = modelViewersList;
            _availableSTLsList = availableSTLsList;
            _publicFunctions = publicFunctions;

            // Order matters: the form size is set before any control is placed, and the controls
            // must exist before LoadCurrentValues writes into them.
            InitializeModelAdjuster();
            InitializeCustomControls();
            LoadCurrentValues();

            // Both events lead to ResizeChildrenControls, which does nothing until Load has
            // recorded origRectForm.
            this.Resize += ModelAdjust_Resize;
            this.SizeChanged += ModelAdjust_SizeChanged;
            this.Load += ModelAdjust_Load;
        }

        private void ModelAdjust_Load(object? sender, EventArgs e)
        {
            // The client area at first load is the reference that every later rescale divides by.
            origRectForm = this.ClientRectangle;

            // Captured once at Load, after all controls exist; later calls would keep the first
            // bounds because StoreControlSize skips controls already stored.
            StoreOriginalSizes();
        }

        private void InitializeModelAdjuster()
        {
            this.Text = "Model Adjust Panel";
            // Controls are placed in absolute pixels for this size; MinimumSize limits how far the
            // form can shrink, and so how small the rescaled controls and fonts can get.
            this.Size = new Size(700, 680);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimumSize = new Size(700, 600);
        }

        private void InitializeCustomControls()
        {
            // Two columns are laid out independently: yPos tracks the left one (positions, scale,
            // lighting) and yPos2 the right one (orientations, zoom); lastY later takes the larger
            // of the two for the shared rows.
            int columnStart = 10;
            int columnStart2 = 350;
            int yPos = 10;
            int yPos2 = 10;

            int labelWidth = 90;
            int numWidth = 60;
            int trackWidth = 140;
            int controlHeight = 30;

            // Model Profile selector
            AddLabel("Model Profile:", columnStart, yPos, labelWidth + 20, false);
            // DropDownList forbids typed text, so every non-negative selected index refers to an
            // item added from _modelViewersList in the loop below.
            cmbModelSelector = new ComboBox { Location = new Point(columnStart + labelWidth + 25, yPos), Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (var mv in _modelViewersList)
            {
                cmbModelSelector.Items.Add(mv.name);
            }
            // Preselected before the handler is attached, so the initial choice does not reload
            // the model.
            cmbModelSelector.SelectedItem = _modelViewer.name;
            cmbModelSelector.SelectedIndexChanged += (s, e) => {
                // Guards against -1 (no selection) and against a list shorter than the item count.
                if (cmbModelSelector.SelectedIndex >= 0 && cmbModelSelector.SelectedIndex < _modelViewersList.Count)
                {
                    _modelViewer = _modelViewersList[cmbModelSelector.SelectedIndex];
                    // LoadCurrentValues re-snapshots the originals, so after a switch Reset
                    // returns to the newly selected viewer's state, not the first viewer's.
                    _modelViewer.BeginUpdate();
                    LoadCurrentValues();
                    if (!string.IsNullOrEmpty(_modelViewer.model))
                    {
                        // When this changes the STL selection, the STL selector's own handler also
                        // runs and loads the file once before the LoadSTL call below.
                        cmbSTLSelector.SelectedItem = _modelViewer.model;
                    }
                    _modelViewer.LoadSTL();
                    _modelViewer.EndUpdate();
                }
            };
            this.Controls.Add(cmbModelSelector);

            // STL File selector
            AddLabel("STL File:", columnStart + labelWidth + 25 + 250 + 10, yPos, 60, false);
            // Placed right of the profile selector: the x adds its left edge (10 + 90 + 25 = 125),
            // its width 250, a 10-pixel gap and 65 for the label, giving 450.
            cmbSTLSelector = new ComboBox { Location = new Point(columnStart + labelWidth + 25 + 250 + 10 + 65, yPos), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (var stl in _availableSTLsList)
            {
                cmbSTLSelector.Items.Add(stl);
            }
            if (!string.IsNullOrEmpty(_modelViewer.model))
            {
                cmbSTLSelector.SelectedItem = _modelViewer.model;
            }
            cmbSTLSelector.SelectedIndexChanged += (s, e) => {
                // SelectedIndex is -1 when nothing is chosen; the SelectedItem dereference below
                // relies on this check.
                if (cmbSTLSelector.SelectedIndex >= 0)
                {
                    _modelViewer.BeginUpdate();
                    string selectedStl = cmbSTLSelector.SelectedItem!.ToString()!;
                    _modelViewer.model = selectedStl;
                    _modelViewer.LoadSTL();
                    _modelViewer.EndUpdate();
                }
            };
            this.Controls.Add(cmbSTLSelector);

            // Both columns start their sections below the selector row.
            yPos += 35;
            yPos2 += 35;

            // CoM Position controls
            AddLabel("CoM Position", columnStart, yPos, 200, true);
            yPos += 25;

            // Each position axis has a box of -500..500 in tenths and a slider at ten times that;
            // double-click returns the slider to 0, which through the link below also resets the
            // box and the viewer.
            numCoMX = AddNumericControl("X:", columnStart, yPos, labelWidth, numWidth, -500, 500, 1);
            trackCoMX = AddTrackBar(columnStart + labelWidth + numWidth + 5, yPos, trackWidth, -5000, 5000);
            AttachTrackbarDoubleClickReset(trackCoMX, 0);
            // The callback ignores its argument and rebuilds the whole vector from all three
            // boxes; numCoMY and numCoMZ are assigned only further down, which works because the
            // lambda reads the fields when a value later changes.
            LinkControls(numCoMX, trackCoMX, (val) => _modelViewer.SetCoMPosition(new ThreeAxis((float)numCoMX.Value, (float)numCoMY.Value, (float)numCoMZ.Value)), true, 10);
            yPos += controlHeight;

            numCoMY = AddNumericControl("Y:", columnStart, yPos, labelWidth, numWidth, -500, 500, 1);
            trackCoMY = AddTrackBar(columnStart + labelWidth + numWidth + 5, yPos, trackWidth, -5000, 5000);
            AttachTrackbarDoubleClickReset(trackCoMY, 0);
            LinkControls(numCoMY, trackCoMY, (val) => _modelViewer.SetCoMPosition(new ThreeAxis((float)numCoMX.Value, (float)numCoMY.Value, (float)numCoMZ.Value)), true, 10);
            yPos += controlHeight;

            numCoMZ = AddNumericControl("Z:", columnStart, yPos, labelWidth, numWidth, -500, 500, 1);
            trackCoMZ = AddTrackBar(columnStart + labelWidth + numWidth + 5, yPos, trackWidth, -5000, 5000);
            AttachTrackbarDoubleClickReset(trackCoMZ, 0);
            LinkControls(numCoMZ, trackCoMZ, (val) => _modelViewer.SetCoMPosition(new ThreeAxis((float)numCoMX.Value, (float)numCoMY.Value, (float)numCoMZ.Value)), true, 10);
            yPos += controlHeight + 10;

            // Window Position controls
            AddLabel("Window Position", columnStart, yPos, 200, true);
            yPos += 25;

            numWinX = AddNumericControl("X:", columnStart, yPos, labelWidth, numWidth, -500, 500, 1);
            trackWinX = AddTrackBar(columnStart + labelWidth + numWidth + 5, yPos, trackWidth, -5000, 5000);
            AttachTrackbarDoubleClickReset(trackWinX, 0);
            // Each box is multiplied by GetPositionSensitivity() before reaching the viewer. With
            // scale 2.5, a box value of 4 becomes 10 in the scene; at scale 0.001 the sensitivity
            // floors at 0.01, so 4 becomes 0.04.
            LinkControls(numWinX, trackWinX, (val) => { float xSens = GetPositionSensitivity(); _modelViewer.SetWindowPosition(new ThreeAxis((float)numWinX.Value * xSens, (float)numWinY.Value * xSens, (float)numWinZ.Value * xSens)); }, true, 10);
            yPos += controlHeight;

            numWinY = AddNumericControl("Y:", columnStart, yPos, labelWidth, numWidth, -500, 500, 1);
            trackWinY = AddTrackBar(columnStart + labelWidth + numWidth + 5, yPos, trackWidth, -5000, 5000);
            AttachTrackbarDoubleClickReset(trackWinY, 0);
            LinkControls(numWinY, trackWinY, (val) => { float ySens = GetPositionSensitivity(); _modelViewer.SetWindowPosition(new ThreeAxis((float)numWinX.Value * ySens, (float)numWinY.Value * ySens, (float)numWinZ.Value * ySens)); }, true, 10);
            yPos += controlHeight;

            numWinZ = AddNumericControl("Z:", columnStart, yPos, labelWidth, numWidth, -500, 500, 1);
            trackWinZ = AddTrackBar(columnStart + labelWidth + numWidth + 5, yPos, trackWidth, -5000, 5000);
            AttachTrackbarDoubleClickReset(trackWinZ, 0);
            LinkControls(numWinZ, trackWinZ, (val) => { float zSens = GetPositionSensitivity(); _modelViewer.SetWindowPosition(new ThreeAxis((float)numWinX.Value * zSens, (float)numWinY.Value * zSens, (float)numWinZ.Value * zSens)); }, true, 10);
            yPos += controlHeight + 10;

            // Scale controls
            AddLabel("Scale", columnStart, yPos, 200, true);
            yPos += 25;

            // Label width 0 puts the box at columnStart with the combined width. The range
            // 0.001..100000 equals the coarse slider's span: 10^(-300/100) = 0.001 and
            // 10^(500/100) = 100000.
            numScale = AddNumericControl("", columnStart, yPos, 0, numWidth + labelWidth, 0.001m, 100000m, 1);
            // These override the single decimal and 0.1 step that AddNumericControl gave the box.
            numScale.DecimalPlaces = 4;
            numScale.Increment = 0.01m;
            yPos += controlHeight;

            // Coarse Scale slider : Default is 0, Min = -300, Max = 500
            lblScaleCoarse = AddLabel("Coarse:", columnStart, yPos, labelWidth, false);
            // Every 100 slider units is one power of ten, so each tick marks a decade; SmallChange
            // 10 multiplies the scale by 10^0.1, about 1.26.
            trackScaleCoarse = AddTrackBar(columnStart + labelWidth + 5, yPos, trackWidth + numWidth - 5, -300, 500);
            trackScaleCoarse.TickFrequency = 100;
            trackScaleCoarse.LargeChange = 100;
            trackScaleCoarse.SmallChange = 10;
            AttachTrackbarDoubleClickReset(trackScaleCoarse, 0);
            yPos += controlHeight;

            lblScaleFine = AddLabel("Fine:", columnStart, yPos, labelWidth, false);
            // The fine slider multiplies the coarse value by 1 + value/500, so its -100..100 range
            // covers -20% to +20%.
            trackScaleFine = AddTrackBar(columnStart + labelWidth + 5, yPos, trackWidth + numWidth - 5, -100, 100);
            trackScaleFine.TickFrequency = 20;
            AttachTrackbarDoubleClickReset(trackScaleFine, 0);
            yPos += controlHeight + 10;

            // Worked example: coarse 150 and fine -50 give 10^1.5 ≈ 31.62 times 0.9 ≈ 28.46, which
            // is clamped to the box range and sent to the viewer. The flag is cleared before
            // SyncWindowPositionUIForScale because that method returns at once while it is set.
            trackScaleCoarse.ValueChanged += (s, e) => {
                if (_updatingControls) return;
                _updatingControls = true;
                double coarse = Math.Pow(10.0, trackScaleCoarse.Value / 100.0);
                double fine = trackScaleFine.Value / 500.0;
                double combined = coarse * (1.0 + fine);
                numScale.Value = (decimal)Math.Max((double)numScale.Minimum, Math.Min((double)numScale.Maximum, combined));
                _modelViewer.SetScale((float)numScale.Value);
                _updatingControls = false;
                SyncWindowPositionUIForScale();
            };

            // Same formula as the coarse handler, so moving either slider recomputes the scale
            // from both; coarse 0 with fine 100 gives 1 × 1.2 = 1.2.
            trackScaleFine.ValueChanged += (s, e) => {
                if (_updatingControls) return;
                _updatingControls = true;
                double coarse = Math.Pow(10.0, trackScaleCoarse.Value / 100.0);
                double fine = trackScaleFine.Value / 500.0;
                double combined = coarse * (1.0 + fine);
                numScale.Value = (decimal)Math.Max((double)numScale.Minimum, Math.Min((double)numScale.Maximum, combined));
                _modelViewer.SetScale((float)numScale.Value);
                _updatingControls = false;
                SyncWindowPositionUIForScale();
            };

            // A typed scale goes to the viewer as typed; SyncScaleTrackbars runs while the flag is
            // still set, so moving the sliders does not recompute the scale and overwrite the
            // typed value with the rounded slider value.
            numScale.ValueChanged += (s, e) => {
                if (_updatingControls) return;
                _updatingControls = true;
                _modelViewer.SetScale((float)numScale.Value);
                SyncScaleTrackbars();
                _updatingControls = false;
                SyncWindowPositionUIForScale();
            };

            // Lighting controls
            AddLabel("Lighting", columnStart, yPos, 200, true);
            yPos += 25;

            // Ground and sky share one callback that sends both values together; slider units are
            // tenths, so slider 7 means 0.7.
            numAmbient = AddNumericControl("Ground:", columnStart, yPos, labelWidth, numWidth, 0, 1, 1);
            trackAmbient = AddTrackBar(columnStart + labelWidth + numWidth + 5, yPos, trackWidth, 0, 10);
            // Double-click restores ground to 0.4 (slider 4).
            AttachTrackbarDoubleClickReset(trackAmbient, 4);
            LinkControls(numAmbient, trackAmbient, (val) => UpdateLighting(), true, 10);

            yPos += controlHeight;
            // Diffuse Light Slider
            numDiffuse = AddNumericControl("Sky:", columnStart, yPos, labelWidth, numWidth, 0, 1, 1);
            trackDiffuse = AddTrackBar(columnStart + labelWidth + numWidth + 5, yPos, trackWidth, 0, 10);
            // Double-click restores sky to 0.9 (slider 9).
            AttachTrackbarDoubleClickReset(trackDiffuse, 9);
            LinkControls(numDiffuse, trackDiffuse, (val) => UpdateLighting(), true, 10);
            yPos += controlHeight + 10;

            // CoM Orientation controls
            AddLabel("CoM Orientation", columnStart2, yPos2, 200, true);
            yPos2 += 25;

            // Angle boxes hold any degree value, while the slider only picks one of five quarter
            // turns: -180, -90, 0, 90 or 180.
            numCoMYaw = AddNumericControl("Yaw (Z):", columnStart2, yPos2, labelWidth, numWidth, -180, 180, 90);
            trackCoMYaw = AddTrackBar(columnStart2 + labelWidth + numWidth + 5, yPos2, trackWidth, -2, 2);
            AttachTrackbarDoubleClickReset(trackCoMYaw, 0);
            // LinkAngleControls converts between degrees and quarter turns; as with position, the
            // callback rebuilds the vector from all three boxes.
            LinkAngleControls(numCoMYaw, trackCoMYaw, (val) => _modelViewer.SetCoMOrientation(new ThreeAxis((float)numCoMYaw.Value, (float)numCoMPitch.Value, (float)numCoMRoll.Value)));
            yPos2 += controlHeight;

            numCoMPitch = AddNumericControl("Pitch (Y):", columnStart2, yPos2, labelWidth, numWidth, -180, 180, 90);
            trackCoMPitch = AddTrackBar(columnStart2 + labelWidth + numWidth + 5, yPos2, trackWidth, -2, 2);
            AttachTrackbarDoubleClickReset(trackCoMPitch, 0);
            LinkAngleControls(numCoMPitch, trackCoMPitch, (val) => _modelViewer.SetCoMOrientation(new ThreeAxis((float)numCoMYaw.Value, (float)numCoMPitch.Value, (float)numCoMRoll.Value)));
            yPos2 += controlHeight;

            numCoMRoll = AddNumericControl("Roll (X):", columnStart2, yPos2, labelWidth, numWidth, -180, 180, 90);
            trackCoMRoll = AddTrackBar(columnStart2 + labelWidth + numWidth + 5, yPos2, trackWidth, -2, 2);
            AttachTrackbarDoubleClickReset(trackCoMRoll, 0);
            LinkAngleControls(numCoMRoll, trackCoMRoll, (val) => _modelViewer.SetCoMOrientation(new ThreeAxis((float)numCoMYaw.Value, (float)numCoMPitch.Value, (float)numCoMRoll.Value)));
            yPos2 += controlHeight + 10;

            // Base Orientation controls
            AddLabel("Base Orientation", columnStart2, yPos2, 200, true);
            yPos2 += 25;

            numYaw = AddNumericControl("Yaw (Z):", columnStart2, yPos2, labelWidth, numWidth, -180, 180, 90);
            trackYaw = AddTrackBar(columnStart2 + labelWidth + numWidth + 5, yPos2, trackWidth, -2, 2);
            AttachTrackbarDoubleClickReset(trackYaw, 0);
            // Base orientation uses the same quarter-turn sliders but a separate viewer setter
            // from the CoM orientation above.
            LinkAngleControls(numYaw, trackYaw, (val) => _modelViewer.SetBaseOrientation(new ThreeAxis((float)numYaw.Value, (float)numPitch.Value, (float)numRoll.Value)));
            yPos2 += controlHeight;

            numPitch = AddNumericControl("Pitch (Y):", columnStart2, yPos2, labelWidth, numWidth, -180, 180, 90);
            trackPitch = AddTrackBar(columnStart2 + labelWidth + numWidth + 5, yPos2, trackWidth, -2, 2);
            AttachTrackbarDoubleClickReset(trackPitch, 0);
            LinkAngleControls(numPitch, trackPitch, (val) => _modelViewer.SetBaseOrientation(new ThreeAxis((float)numYaw.Value, (float)numPitch.Value, (float)numRoll.Value)));
            yPos2 += controlHeight;

            numRoll = AddNumericControl("Roll (X):", columnStart2, yPos2, labelWidth, numWidth, -180, 180, 90);
            trackRoll = AddTrackBar(columnStart2 + labelWidth + numWidth + 5, yPos2, trackWidth, -2, 2);
            AttachTrackbarDoubleClickReset(trackRoll, 0);
            LinkAngleControls(numRoll, trackRoll, (val) => _modelViewer.SetBaseOrientation(new ThreeAxis((float)numYaw.Value, (float)numPitch.Value, (float)numRoll.Value)));
            yPos2 += controlHeight + 10;

            // ** Zoom Section **
            AddLabel("Zoom", columnStart2, yPos2, 200, true);
            yPos2 += 25;
            // Zoom box of -500..500 with one decimal; the slider covers the same range in whole
            // units.
            numZoom = AddNumericControl("", columnStart2, yPos2, 0, numWidth + labelWidth, -500m, 500m, 1);
            numZoom.DecimalPlaces = 1;
            yPos2 += controlHeight;

            // Empty label that keeps the zoom slider aligned with the scale sliders; it is still
            // registered for resizing.
            lblZoomCoarse = AddLabel("", columnStart2, yPos2, labelWidth, false);
            trackZoomCoarse = AddTrackBar(columnStart2 + labelWidth + 5, yPos2, trackWidth + numWidth - 5, -500, 500);
            trackZoomCoarse.TickFrequency = 10;
            trackZoomCoarse.LargeChange = 10;
            trackZoomCoarse.SmallChange = 1;
            AttachTrackbarDoubleClickReset(trackZoomCoarse, 0);
            yPos2 += controlHeight + 10;

            // Slider to box: the integer slider value becomes the box value after clamping, and
            // the viewer receives the box value.
            trackZoomCoarse.ValueChanged += (s, e) => {
                if (_updatingControls) return;
                _updatingControls = true;
                numZoom.Value = Math.Max(numZoom.Minimum, Math.Min(numZoom.Maximum, trackZoomCoarse.Value));
                _modelViewer.SetZoom((float)numZoom.Value);
                _updatingControls = false;
            };

            numZoom.ValueChanged += (s, e) => {
                if (_updatingControls) return;
                _updatingControls = true;
                _modelViewer.SetZoom((float)numZoom.Value);
                // The cast truncates toward zero, so a typed 12.7 puts the slider at 12 and -12.7
                // at -12, whereas SyncZoomTrackbars rounds and would give 13.
                trackZoomCoarse.Value = Math.Max(trackZoomCoarse.Minimum, Math.Min(trackZoomCoarse.Maximum, (int)numZoom.Value));
                _updatingControls = false;
            };

            yPos2 += controlHeight + 10;

            // Checkboxes and buttons start below whichever column ended lower.
            int lastY = Math.Max(yPos, yPos2);

            // Show Axis controls
            chkShowAxis = new CheckBox { Text = "Show World Axes", Location = new Point(columnStart, lastY), Width = 130, Checked = _modelViewer.showAxis };
            // Writes straight to the viewer and redraws; this also runs when LoadCurrentValues or
            // Reset change Checked, since nothing here checks _updatingControls.
            chkShowAxis.CheckedChanged += (s, e) =>
            {
                _modelViewer.showAxis = chkShowAxis.Checked;
                _modelViewer.Redraw();
            };
            this.Controls.Add(chkShowAxis);

            // Orthographic/Perspective Checkbox
            chkOrthographic = new CheckBox { Text = "Orthographic", Location = new Point(columnStart + 140, lastY), Width = 120, Checked = _modelViewer.useOrthographic };
            chkOrthographic.CheckedChanged += (s, e) =>
            {
                // Switches projection on the viewer and redraws at once; LoadCurrentValues and
                // Reset leave this box unchanged.
                _modelViewer.useOrthographic = chkOrthographic.Checked;
                _modelViewer.Redraw();
            };
            this.Controls.Add(chkOrthographic);

            // Leaves room for the checkbox row before the buttons.
            lastY += 40;

            // Button row
            btnFitToView = new Button { Text = "Fit to", Location = new Point(columnStart, lastY), Width = 60, Height = 30 };
            btnFitToView.Click += BtnFitToView_Click;
            this.Controls.Add(btnFitToView);

            btnCenter = new Button { Text = "Center", Location = new Point(columnStart + 65, lastY), Width = 60, Height = 30 };
            btnCenter.Click += BtnCenter_Click;
            this.Controls.Add(btnCenter);

            btnReset = new Button { Text = "Reset", Location = new Point(columnStart + 130, lastY), Width = 60, Height = 30 };
            btnReset.Click += BtnReset_Click;
            this.Controls.Add(btnReset);

            btnSave = new Button { Text = "Save", Location = new Point(columnStart + 195, lastY), Width = 80, Height = 30 };
            btnSave.Click += BtnSave_Click;
            this.Controls.Add(btnSave);

            btnClose = new Button { Text = "Close", Location = new Point(columnStart + 280, lastY), Width = 80, Height = 30 };
            // Edits were already applied to the viewer as they were made, so closing keeps them
            // there; only Save calls SaveProfile.
            btnClose.Click += (s, e) => this.Close();
            this.Controls.Add(btnClose);
        }

        /// <summary>
        /// Double-click snaps the slider to resetValue, clamped into its range. When that changes
        /// Value, ValueChanged fires, so the linked box and the viewer follow unless another update
        /// holds the flag.
        /// </summary>
        private void AttachTrackbarDoubleClickReset(TrackBar trackBar, int resetValue)
        {
            trackBar.DoubleClick += (s, e) =>
            {
                trackBar.Value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, resetValue));
            };
        }

        /// <summary>
        /// Labels share the form font; bold ones get a new Font built from it.
        /// </summary>
        private Label AddLabel(string text, int x, int y, int width, bool bold = false)
        {
            var label = new Label
            {
                Text = text,
                Location = new Point(x, y),
                Width = width,
                Font = bold ? new Font(this.Font, FontStyle.Bold) : this.Font
            };
            this.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// decimals becomes DecimalPlaces; a value of 1 gives a 0.1 step and any other value a 0.01
        /// step. The caption label sits 3 pixels lower than the box to line up with its text.
        /// </summary>
        private NumericUpDown AddNumericControl(string labelText, int x, int y, int labelWidth, int numWidth,
                                                decimal min, decimal max, int decimals)
        {
            var label = new Label { Text = labelText, Location = new Point(x, y + 3), Width = labelWidth };
            this.Controls.Add(label);

            var numeric = new NumericUpDown
            {
                Location = new Point(x + labelWidth, y),
                Width = numWidth,
                Minimum = min,
                Maximum = max,
                DecimalPlaces = decimals,
                Increment = decimals == 1 ? 0.1m : 0.01m
            };
            this.Controls.Add(numeric);
            return numeric;
        }

        /// <summary>
        /// Ticks and LargeChange default to a tenth of the range, at least 1: -5000..5000 gives
        /// 1000, and -2..2 gives 0, raised to 1. The slider sits 5 pixels above y to line up with
        /// the box.
        /// </summary>
        private TrackBar AddTrackBar(int x, int y, int width, int min, int max)
        {
            var trackBar = new TrackBar
            {
                Location = new Point(x, y - 5),
                Width = width,
                Height = 25,
                Minimum = min,
                Maximum = max,
                TickFrequency = Math.Max((max - min) / 10, 1),
                SmallChange = 1,
                LargeChange = Math.Max((max - min) / 10, 1),
                AutoSize = false,
                TickStyle = TickStyle.BottomRight
            };
            this.Controls.Add(trackBar);
            return trackBar;
        }

        /// <summary>
        /// Keeps a box and a slider in step, with the slider at scaleFactor times the box when
        /// useScaling is on. Each side writes the other inside the flag, clears it, then calls
        /// onChange with the box value, so the viewer is updated once per user change. With factor
        /// 10, box 12.37 puts the slider at 123 (truncated), and slider -45 puts the box at -4.5.
        /// </summary>
        private void LinkControls(NumericUpDown numeric, TrackBar trackBar, Action<decimal>? onChange,
                                  bool useScaling = false, int scaleFactor = 1)
        {
            numeric.ValueChanged += (s, e) =>
            {
                if (_updatingControls) return;
                _updatingControls = true;
                int trackValue = useScaling ? (int)(numeric.Value * scaleFactor) : (int)numeric.Value;
                // Clamped because setting TrackBar.Value outside Minimum..Maximum throws.
                trackBar.Value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, trackValue));
                _updatingControls = false;
                // Invoked after the flag is cleared so that callbacks such as UpdateLighting,
                // which check it too, are not skipped.
                onChange?.Invoke(numeric.Value);
            };

            trackBar.ValueChanged += (s, e) =>
            {
                if (_updatingControls) return;
                _updatingControls = true;
                decimal numValue = useScaling ? (decimal)trackBar.Value / scaleFactor : trackBar.Value;
                // NumericUpDown.Value also throws outside its range, so the converted slider value
                // is clamped first.
                numeric.Value = Math.Max(numeric.Minimum, Math.Min(numeric.Maximum, numValue));
                _updatingControls = false;
                onChange?.Invoke(numeric.Value);
            };
        }

        /// <summary>
        /// Box to slider rounds degrees/90 to the nearest quarter turn; Math.Round's default rounds
        /// halves to even, so 45 gives 0 and 135 gives 2 (180). Slider to box multiplies back by
        /// 90, replacing any finer typed angle with the exact quarter turn.
        /// </summary>
        private void LinkAngleControls(NumericUpDown numeric, TrackBar trackBar, Action<decimal>? onChange)
        {
            numeric.ValueChanged += (s, e) =>
            {
                if (_updatingControls) return;
                _updatingControls = true;
                int trackValue = (int)Math.Round((float)numeric.Value / 90f);
                trackBar.Value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, trackValue));
                _updatingControls = false;
                onChange?.Invoke(numeric.Value);
            };

            trackBar.ValueChanged += (s, e) =>
            {
                if (_updatingControls) return;
                _updatingControls = true;
                decimal numValue = trackBar.Value * 90;
                // Slider -2..2 times 90 stays within the box's -180..180, so this value needs no
                // clamp.
                numeric.Value = numValue;
                _updatingControls = false;
                onChange?.Invoke(numeric.Value);
            };
        }

        /// <summary>
        /// Runs with the flag set so that assigning every box and slider fires no linked handler
        /// that would send values back to the viewer; position and zoom are clamped to their box
        /// ranges before assignment.
        /// </summary>
        private void LoadCurrentValues()
        {
            _updatingControls = true;

            // Store original values
            _originalCoM = new ThreeAxis(_modelViewer.posCoM.yaw, _modelViewer.posCoM.pitch, _modelViewer.posCoM.roll);
            _originalOrientationCoM = new ThreeAxis(_modelViewer.orientationCoM.yaw, _modelViewer.orientationCoM.pitch, _modelViewer.orientationCoM.roll);
            _originalWindowPos = new ThreeAxis(_modelViewer.posWindow.yaw, _modelViewer.posWindow.pitch, _modelViewer.posWindow.roll);
            _originalOrientation = new ThreeAxis(_modelViewer.orientationWindow.yaw, _modelViewer.orientationWindow.pitch, _modelViewer.orientationWindow.roll);
            _originalScale = _modelViewer.scale;
            _originalZoom = _modelViewer.zoom;
            _originalAmbient = _modelViewer.ambient;
            _originalDiffuse = _modelViewer.diffuse;
            _originalShowAxis = _modelViewer.showAxis;

            // Set CoM
            numCoMX.Value = Math.Max(numCoMX.Minimum, Math.Min(numCoMX.Maximum, (decimal)_modelViewer.posCoM.yaw));
            numCoMY.Value = Math.Max(numCoMY.Minimum, Math.Min(numCoMY.Maximum, (decimal)_modelViewer.posCoM.pitch));
            numCoMZ.Value = Math.Max(numCoMZ.Minimum, Math.Min(numCoMZ.Maximum, (decimal)_modelViewer.posCoM.roll));
            numCoMYaw.Value = (decimal)_modelViewer.orientationCoM.yaw;
            numCoMPitch.Value = (decimal)_modelViewer.orientationCoM.pitch;
            numCoMRoll.Value = (decimal)_modelViewer.orientationCoM.roll;

            // Set model position
            numWinX.Value = Math.Max(numWinX.Minimum, Math.Min(numWinX.Maximum, (decimal)(_modelViewer.posWindow.yaw / GetPositionSensitivity())));
            // Window boxes receive the scene position divided by the sensitivity, the inverse of
            // what the position callbacks send; with scale 2.5 a scene X of 10 shows as 4.
            numWinY.Value = Math.Max(numWinY.Minimum, Math.Min(numWinY.Maximum, (decimal)(_modelViewer.posWindow.pitch / GetPositionSensitivity())));
            numWinZ.Value = Math.Max(numWinZ.Minimum, Math.Min(numWinZ.Maximum, (decimal)(_modelViewer.posWindow.roll / GetPositionSensitivity())));
            numYaw.Value = (decimal)_modelViewer.orientationWindow.yaw;
            numPitch.Value = (decimal)_modelViewer.orientationWindow.pitch;
            numRoll.Value = (decimal)_modelViewer.orientationWindow.roll;
            numScale.Value = (decimal)_modelViewer.scale;
            numZoom.Value = Math.Max(numZoom.Minimum, Math.Min(numZoom.Maximum, (decimal)_modelViewer.zoom));
            numAmbient.Value = (decimal)_modelViewer.ambient;
            numDiffuse.Value = (decimal)_modelViewer.diffuse;

            // Update trackbars from numeric values
            trackCoMX.Value = Math.Max(trackCoMX.Minimum, Math.Min(trackCoMX.Maximum, (int)(numCoMX.Value * 10)));
            // Sliders are set here because the link handlers are muted by the flag; the formulas
            // mirror LinkControls (times 10) and LinkAngleControls (divided by 90, rounded).
            trackCoMY.Value = Math.Max(trackCoMY.Minimum, Math.Min(trackCoMY.Maximum, (int)(numCoMY.Value * 10)));
            trackCoMZ.Value = Math.Max(trackCoMZ.Minimum, Math.Min(trackCoMZ.Maximum, (int)(numCoMZ.Value * 10)));
            trackWinX.Value = Math.Max(trackWinX.Minimum, Math.Min(trackWinX.Maximum, (int)(numWinX.Value * 10)));
            trackWinY.Value = Math.Max(trackWinY.Minimum, Math.Min(trackWinY.Maximum, (int)(numWinY.Value * 10)));
            trackWinZ.Value = Math.Max(trackWinZ.Minimum, Math.Min(trackWinZ.Maximum, (int)(numWinZ.Value * 10)));
            trackCoMYaw.Value = Math.Max(trackCoMYaw.Minimum, Math.Min(trackCoMYaw.Maximum, (int)Math.Round((float)numCoMYaw.Value / 90f)));
            trackCoMPitch.Value = Math.Max(trackCoMPitch.Minimum, Math.Min(trackCoMPitch.Maximum, (int)Math.Round((float)numCoMPitch.Value / 90f)));
            trackCoMRoll.Value = Math.Max(trackCoMRoll.Minimum, Math.Min(trackCoMRoll.Maximum, (int)Math.Round((float)numCoMRoll.Value / 90f)));
            trackYaw.Value = Math.Max(trackYaw.Minimum, Math.Min(trackYaw.Maximum, (int)Math.Round((float)numYaw.Value / 90f)));
            trackPitch.Value = Math.Max(trackPitch.Minimum, Math.Min(trackPitch.Maximum, (int)Math.Round((float)numPitch.Value / 90f)));
            trackRoll.Value = Math.Max(trackRoll.Minimum, Math.Min(trackRoll.Maximum, (int)Math.Round((float)numRoll.Value / 90f)));
            // Scale: coarse from log10 of the box and fine back to 0; zoom: the rounded box value.
            SyncScaleTrackbars();
            SyncZoomTrackbars();
            // Lighting sliders are in tenths, so 0.4 becomes 4.
            trackAmbient.Value = (int)(numAmbient.Value * 10);
            trackDiffuse.Value = (int)(numDiffuse.Value * 10);

            // Axis indicator
            chkShowAxis.Checked = _modelViewer.showAxis;

            // Clearing the flag lets the next user edit reach the viewer again.
            _updatingControls = false;
        }

        private void UpdateLighting()
        {
            // Skips while another update holds the flag; both values are sent together, so moving
            // one slider also re-sends the other light's current value.
            if (_updatingControls) return;
            _modelViewer.SetLightSettings((float)numAmbient.Value, (float)numDiffuse.Value);
        }

        // =========================================================================================
        // Calculates velocity for manual positional adjustments based on the current model scale.
        // =========================================================================================
        private float GetPositionSensitivity()
        {
            // Sensitivity equals the model scale, floored at 0.01 so the window-position divisions
            // never divide by zero; a scale of 0 or below gives 0.01.
            return Math.Max(0.01f, _modelViewer.scale) / 1.0f;
        }

        // Synchronize Coarse and Fine inputs from a raw absolute scale value
        private void SyncScaleTrackbars()
        {
            // Inverse of the coarse slider formula: round(log10(scale) × 100). A scale of 2.5
            // gives log10 ≈ 0.398, so coarse 40; 0.001 gives -300, the slider minimum.
            double scale = (double)numScale.Value;
            if (scale <= 0.0) scale = 0.001; // Safety against Log math failures

            int requiredCoarse = (int)Math.Round(Math.Log10(scale) * 100.0);

            // Every caller here holds _updatingControls while this runs, so these assignments do
            // not trigger the slider handlers.
            trackScaleCoarse.Value = Math.Max(trackScaleCoarse.Minimum, Math.Min(trackScaleCoarse.Maximum, requiredCoarse));

            // Fine is always reset to 0 so that the Coarse slider alone reflects the current scale.
            trackScaleFine.Value = 0;
        }

        // Synchronize the Zoom trackbar from a numeric value
        private void SyncZoomTrackbars()
        {
            // Rounds, e.g. 12.7 to 13, then clamps into the slider's -500..500.
            int zVal = (int)Math.Round((double)numZoom.Value);
            trackZoomCoarse.Value = Math.Max(trackZoomCoarse.Minimum, Math.Min(trackZoomCoarse.Maximum, zVal));
        }

        /// <summary>
        /// Recomputes the window boxes from the viewer's scene position after a scale change, so
        /// the scene position stays put while the box values change. With scene X 10, going from
        /// scale 2.5 to 5 changes the box from 4 to 2. Returns early if the flag is held, so
        /// callers clear it first.
        /// </summary>
        private void SyncWindowPositionUIForScale()
        {
            if (_updatingControls) return;
            _updatingControls = true;

            // Reverse-engineer the UI position from the internal absolute scene position and the new scale
            float mPosX = _modelViewer.posWindow.yaw;
            float mPosY = _modelViewer.posWindow.pitch;
            float mPosZ = _modelViewer.posWindow.roll;

            float velocity = GetPositionSensitivity();
            if (velocity < 0.001f) velocity = 0.001f;

            decimal uiX = (decimal)(mPosX / velocity);
            decimal uiY = (decimal)(mPosY / velocity);
            decimal uiZ = (decimal)(mPosZ / velocity);

            // Box writes run inside the flag, so the position callbacks do not send the rescaled
            // values back to the viewer.
            numWinX.Value = Math.Max(numWinX.Minimum, Math.Min(numWinX.Maximum, uiX));
            numWinY.Value = Math.Max(numWinY.Minimum, Math.Min(numWinY.Maximum, uiY));
            numWinZ.Value = Math.Max(numWinZ.Minimum, Math.Min(numWinZ.Maximum, uiZ));

            // Sliders take the unclamped values times 10, then clamp to ±5000, matching the box
            // clamp of ±500.
            trackWinX.Value = Math.Max(trackWinX.Minimum, Math.Min(trackWinX.Maximum, (int)(uiX * 10)));
            trackWinY.Value = Math.Max(trackWinY.Minimum, Math.Min(trackWinY.Maximum, (int)(uiY * 10)));
            trackWinZ.Value = Math.Max(trackWinZ.Minimum, Math.Min(trackWinZ.Maximum, (int)(uiZ * 10)));

            _updatingControls = false;
        }

        /// <summary>
        /// Applies the viewer's FitToView result: boxes are set under the flag and the setters are
        /// called directly, so each value reaches the viewer once. The center is passed as a scene
        /// position and only afterwards converted into box units by SyncWindowPositionUIForScale,
        /// which needs the flag cleared.
        /// </summary>
        private void BtnFitToView_Click(object? sender, EventArgs e)
        {
            var (scale, zoom, center, baseRot) = _modelViewer.FitToView();
            _updatingControls = true;

            numScale.Value = Math.Max(numScale.Minimum, Math.Min(numScale.Maximum, (decimal)scale));
            _modelViewer.SetScale(scale);

            // Update Zoom
            numZoom.Value = Math.Max(numZoom.Minimum, Math.Min(numZoom.Maximum, (decimal)zoom));
            _modelViewer.SetZoom(zoom);

            _modelViewer.SetWindowPosition(center);

            numYaw.Value = Math.Max(numYaw.Minimum, Math.Min(numYaw.Maximum, (decimal)baseRot.yaw));
            numPitch.Value = Math.Max(numPitch.Minimum, Math.Min(numPitch.Maximum, (decimal)baseRot.pitch));
            numRoll.Value = Math.Max(numRoll.Minimum, Math.Min(numRoll.Maximum, (decimal)baseRot.roll));
            _modelViewer.SetBaseOrientation(baseRot);

            SyncScaleTrackbars();
            SyncZoomTrackbars();
            _updatingControls = false;
            SyncWindowPositionUIForScale();
        }

        private void BtnCenter_Click(object? sender, EventArgs e)
        {
            // On a null result nothing on the form changes.
            var com = _modelViewer.CenterOnModel();
            if (com.HasValue)
            {
                _updatingControls = true;
                // Only the form is updated here, under the flag; no setter on the viewer is
                // called.
                numCoMX.Value = Math.Max(numCoMX.Minimum, Math.Min(numCoMX.Maximum, (decimal)com.Value.yaw));
                numCoMY.Value = Math.Max(numCoMY.Minimum, Math.Min(numCoMY.Maximum, (decimal)com.Value.pitch));
                numCoMZ.Value = Math.Max(numCoMZ.Minimum, Math.Min(numCoMZ.Maximum, (decimal)com.Value.roll));
                trackCoMX.Value = Math.Max(trackCoMX.Minimum, Math.Min(trackCoMX.Maximum, (int)(numCoMX.Value * 10)));
                trackCoMY.Value = Math.Max(trackCoMY.Minimum, Math.Min(trackCoMY.Maximum, (int)(numCoMY.Value * 10)));
                trackCoMZ.Value = Math.Max(trackCoMZ.Minimum, Math.Min(trackCoMZ.Maximum, (int)(numCoMZ.Value * 10)));
                _updatingControls = false;
            }
        }

        /// <summary>
        /// Restores the snapshot from LoadCurrentValues after a Yes confirmation. Boxes are filled
        /// under the flag so no per-field callbacks fire, then every value is sent to the viewer
        /// directly within one Begin/EndUpdate pair.
        /// </summary>
        private void BtnReset_Click(object? sender, EventArgs e)
        {
            if (MessageBox.Show("Reset all values to originally loaded settings?", "Confirm Reset",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _updatingControls = true;
                _modelViewer.BeginUpdate();

                numCoMX.Value = Math.Max(numCoMX.Minimum, Math.Min(numCoMX.Maximum, (decimal)_originalCoM.yaw));
                numCoMY.Value = Math.Max(numCoMY.Minimum, Math.Min(numCoMY.Maximum, (decimal)_originalCoM.pitch));
                numCoMZ.Value = Math.Max(numCoMZ.Minimum, Math.Min(numCoMZ.Maximum, (decimal)_originalCoM.roll));
                numCoMYaw.Value = (decimal)_originalOrientationCoM.yaw;
                numCoMPitch.Value = (decimal)_originalOrientationCoM.pitch;
                numCoMRoll.Value = (decimal)_originalOrientationCoM.roll;
                // CoM orientation is sent to the viewer while the flag is still set; the other
                // values follow after it is cleared.
                _modelViewer.SetCoMOrientation(_originalOrientationCoM);
                numWinX.Value = (decimal)_originalWindowPos.yaw;
                numWinY.Value = (decimal)_originalWindowPos.pitch;
                numWinZ.Value = (decimal)_originalWindowPos.roll;
                numYaw.Value = (decimal)_originalOrientation.yaw;
                numPitch.Value = (decimal)_originalOrientation.pitch;
                numRoll.Value = (decimal)_originalOrientation.roll;
                numScale.Value = (decimal)_originalScale;
                numZoom.Value = Math.Max(numZoom.Minimum, Math.Min(numZoom.Maximum, (decimal)_originalZoom));
                numAmbient.Value = (decimal)_originalAmbient;
                numDiffuse.Value = (decimal)_originalDiffuse;

                // This fires the checkbox handler, which writes showAxis and redraws regardless of
                // the flag.
                chkShowAxis.Checked = _originalShowAxis;
                _updatingControls = false;

                _modelViewer.SetCoMPosition(_originalCoM);
                _modelViewer.SetWindowPosition(_originalWindowPos);
                _modelViewer.SetBaseOrientation(_originalOrientation);
                _modelViewer.SetScale(_originalScale);
                _modelViewer.SetZoom(_originalZoom);
                _modelViewer.SetLightSettings(_originalAmbient, _originalDiffuse);
                // Set directly as well, so showAxis matches even when Checked was already equal
                // and the checkbox handler did not fire.
                _modelViewer.showAxis = _originalShowAxis;
                _updatingControls = true;
                // Slider values mirror the box times 10, as in LinkControls.
                trackCoMX.Value = Math.Max(trackCoMX.Minimum, Math.Min(trackCoMX.Maximum, (int)(numCoMX.Value * 10)));
                trackCoMY.Value = Math.Max(trackCoMY.Minimum, Math.Min(trackCoMY.Maximum, (int)(numCoMY.Value * 10)));
                trackCoMZ.Value = Math.Max(trackCoMZ.Minimum, Math.Min(trackCoMZ.Maximum, (int)(numCoMZ.Value * 10)));
                // Only the CoM sliders, the fine-scale slider and the window position are realigned
                // here. The remaining sliders keep their positions until their boxes next change.
                trackScaleFine.Value = 0;
                _updatingControls = false;
                // The boxes were given the scene position; this puts them back in box units.
                SyncWindowPositionUIForScale();

                _modelViewer.EndUpdate();
            }
        }

        /// <summary>
        /// Hands the current viewer, the full list and the viewer's name to SaveProfile; nothing on
        /// the form is changed.
        /// </summary>
        private void BtnSave_Click(object? sender, EventArgs e)
        {
            _publicFunctions.SaveProfile<ModelViewer>(_modelViewer, _modelViewersList, _modelViewer.name);
        }

        /// <summary>
        /// Walks the form's controls recursively; the named labels and selectors are already direct
        /// children, so the explicit calls only add them if missing, because StoreControlSize keeps
        /// the first entry.
        /// </summary>
        private void StoreOriginalSizes()
        {
            foreach (Control control in this.Controls)
            {
                StoreControlSize(control);
            }
            if (lblScaleCoarse != null) StoreControlSize(lblScaleCoarse);
            if (lblScaleFine != null) StoreControlSize(lblScaleFine);
            if (lblZoomCoarse != null) StoreControlSize(lblZoomCoarse);
            if (cmbModelSelector != null) StoreControlSize(cmbModelSelector);
            if (cmbSTLSelector != null) StoreControlSize(cmbSTLSelector);
        }

        /// <summary>
        /// Records bounds and font size once per control, then recurses so nested children are
        /// covered too.
        /// </summary>
        private void StoreControlSize(Control control)
        {
            if (!originalRects.ContainsKey(control))
            {
                originalRects[control] = control.Bounds;
                originalFontSizes[control] = control.Font.Size;
            }

            foreach (Control child in control.Controls)
            {
                StoreControlSize(child);
            }
        }

        /// <summary>
        /// Acts only when maximized; SizeChanged also fires for every size change, so a maximize
        /// rescales twice with the same result, since each rescale starts from the stored bounds.
        /// </summary>
        private void ModelAdjust_Resize(object? sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                ResizeChildrenControls();
            }
        }

        private void ModelAdjust_SizeChanged(object? sender, EventArgs e)
        {
            ResizeChildrenControls();
        }

        /// <summary>
        /// Returns while origRectForm is empty, which covers resizes before Load and avoids
        /// dividing by zero in ResizeControl.
        /// </summary>
        private void ResizeChildrenControls()
        {
            if (origRectForm.Width == 0 || origRectForm.Height == 0) return;
            foreach (Control control in this.Controls)
            {
                ResizeControlRecursive(control);
            }
        }

        private void ResizeControlRecursive(Control control)
        {
            // Controls created after Load are in neither dictionary and keep their layout.
            if (originalRects.ContainsKey(control) && originalFontSizes.ContainsKey(control))
            {
                ResizeControl(control, originalRects[control], originalFontSizes[control]);
            }

            foreach (Control child in control.Controls)
            {
                ResizeControlRecursive(child);
            }
        }

        /// <summary>
        /// Every call starts from the bounds stored at Load, so repeated resizes do not compound
        /// rounding. Example: if the client area grows from 680 to 1020 wide and from 640 to 960
        /// high (both 1.5), a control at (350, 40) moves to (525, 60), and a 9-point font becomes
        /// 13.5 points.
        /// </summary>
        private void ResizeControl(Control control, Rectangle originalControlRect, float originalFontSize)
        {
            float scaleWidth = (float)this.ClientRectangle.Width / origRectForm.Width;
            float scaleHeight = (float)this.ClientRectangle.Height / origRectForm.Height;

            float scaledX = originalControlRect.Location.X * scaleWidth;
            float scaledY = originalControlRect.Location.Y * scaleHeight;
            control.Location = new Point((int)scaledX, (int)scaledY);

            int scaledWidth = (int)(originalControlRect.Width * scaleWidth);
            int scaledHeight = (int)(originalControlRect.Height * scaleHeight);
            // Sizes that would truncate to zero are skipped, leaving the control at its current
            // size.
            if (scaledWidth > 0 && scaledHeight > 0)
            {
                control.Width = scaledWidth;
                control.Height = scaledHeight;
            }

            // The smaller factor keeps text from outgrowing a control that was stretched more in
            // one direction than the other.
            float floatScale = Math.Min(scaleWidth, scaleHeight);
            float fontSize = originalFontSize * floatScale * adjustFontScale;

            if (fontSize > 0)
            {
                // If building the font throws, the control keeps its current font.
                try
                {
                    Font newFont = new Font(control.Font.FontFamily, fontSize, control.Font.Style);
                    control.Font = newFont;
                }
                catch
                {
                }
            }
        }
    }
}
