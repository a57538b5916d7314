using System.Collections;
using System.Globalization;
using System.Resources;
using Forms = System.Windows.Forms;
using OpenTK.GLControl;
using System.Text.Json;
using System.Windows.Forms.DataVisualization.Charting;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO.Ports;
using System.Dynamic;
using System.Diagnostics;
using Microsoft.Win32;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace _norvoNo
{
    /// <summary>
    /// Main form class for the PeldeTorProgram application.
    /// This class handles the main user interface and core functionality
    /// </summary>
    public partial class PeldeTorProgram : Forms.Form
    {
        /// <summary>
        /// Handles the mouse hover event for the data log save profile PictureBox.
        /// </summary>
        private void pcboxDataLogSaveProfile_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        /// <summary>
        /// Handles the mouse leave event for the data log save profile PictureBox.
        /// </summary>
        private void pcboxDataLogSaveProfile_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        /// <summary>
        /// Handles the mouse hover event for the data log delete profile PictureBox.
        /// </summary>
        private void pcboxDataLogDeleteProfile_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        /// <summary>
        /// Handles the mouse leave event for the data log delete profile PictureBox.
        /// </summary>
        private void pcboxDataLogDeleteProfile_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        /// <summary>
        /// Handles the mouse hover event for the input data plane PictureBox.
        /// </summary>
        private void pcboxInputDataPlane_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        /// <summary>
        /// Handles the mouse leave event for the input data plane PictureBox.
        /// </summary>
        private void pcboxInputDataPlane_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        /// <summary>
        /// Handles the mouse hover event for the hardware port settings PictureBox.
        /// </summary>
        private void pcboxHardwarePortSettings_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        /// <summary>
        /// Handles the mouse leave event for the hardware port settings PictureBox.
        /// </summary>
        private void pcboxHardwarePortSettings_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        /// <summary>
        /// Handles the mouse hover event for the hardware reset data count PictureBox.
        /// </summary>
        private void pcboxHardwareResetDataCount_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        /// <summary>
        /// Handles the mouse leave event for the hardware reset data count PictureBox.
        /// </summary>
        private void pcboxHardwareResetDataCount_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        /// <summary>
        /// Handles the mouse hover event for the new data log file PictureBox.
        /// </summary>
        private void pcboxNewDataLogFile_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        /// <summary>
        /// Handles the mouse leave event for the new data log file PictureBox.
        /// </summary>
        private void pcboxNewDataLogFile_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        /// <summary>
        /// Handles the mouse hover event for the data log new PictureBox.
        /// </summary>
        private void pcboxDatalogNew_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        /// <summary>
        /// Handles the mouse leave event for the data log new PictureBox.
        /// </summary>
        private void pcboxDatalogNew_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        /// <summary>
        /// Sets the 2D or 3D images based on the current settings.
        /// </summary>
        private void FlatOrSTLImages()
        {
            bool usersHeadOrientation = currentSettings.graphics.head3D;
            bool flatOrSTL = currentSettings.graphics.plane3D;

            // === Update Transformed Labels and Units ===
            lblTransformedYawVal.Visible = !flatOrSTL;
            lblTransformedYawUnit.Visible = !flatOrSTL;
            lblTransformedPitchVal.Visible = !flatOrSTL;
            lblTransformedPitchUnit.Visible = !flatOrSTL;
            lblTransformedRollVal.Visible = !flatOrSTL;
            lblTransformedRollUnit.Visible = !flatOrSTL;

            // === Toggle Electrode Current Controls Visibility ===
            ckboxElectrodeCurrentsAutoswitch.Visible = !usersHeadOrientation && currentHardwareMode.numOfPhases > 1;
            rdbtnElectrodeCurrentsYaw.Visible = !usersHeadOrientation && currentHardwareMode.numOfPhases > 1;
            rdbtnElectrodeCurrentsPitchRoll.Visible = !usersHeadOrientation && currentHardwareMode.numOfPhases > 1;
            rdbtnElectrodeCurrentsRoll.Visible = !usersHeadOrientation && currentHardwareMode.numOfPhases > 1;

            // === Show/Hide Electrode Visual Graphics ===
            lblElectrodeOne.Visible = !usersHeadOrientation;
            lblElectrodeTwo.Visible = !usersHeadOrientation;
            lblElectrodeThree.Visible = !usersHeadOrientation;
            lblElectrodeFour.Visible = !usersHeadOrientation;
            lblElectrodePitchLeft.Visible = !usersHeadOrientation;
            lblElectrodePitchRight.Visible = !usersHeadOrientation;
            lblElectrodeYaw.Visible = !usersHeadOrientation;
            lblElectrodeRollLeft.Visible = !usersHeadOrientation;
            lblElectrodeRollRight.Visible = !usersHeadOrientation;
            pcboxElectrodePitchLeft.Visible = !usersHeadOrientation;
            pcboxElectrodePitchRight.Visible = !usersHeadOrientation;
            pcboxElectrodeYaw.Visible = !usersHeadOrientation;
            pcboxElectrodeRollLeft.Visible = !usersHeadOrientation;
            pcboxElectrodeRollRight.Visible = !usersHeadOrientation;
            pcboxElectrodeResidual.Visible = !usersHeadOrientation;

            // Head graphics are reset, and rotation arrows and values cleared, before the panels
            // are switched, so no stale orientation remains from the previous mode.
            ResetHeadGraphics();

            // === Hide Rotation Visual Arrows ===
            pcboxRotationYaw.Hide();
            pcboxRotationPitch.Hide();
            pcboxRotationRoll.Hide();

            // === Clear Transformed Values Text ===
            lblTransformedYawVal.Text = "";
            lblTransformedPitchVal.Text = "";
            lblTransformedRollVal.Text = "";

            // === Configure 3D vs 2D Head Orientation Graphic ===
            if (usersHeadOrientation)
            {
                lblElectrodeCurrents.Text = "User Head Orientation";
                // The background image is cleared so it does not sit behind the GL control.
                pnlHeadTopGraphic.BackgroundImage = null;
                currentModelViewerHead.InitializeGLControl(pnlHeadTopGraphic, _publicFunctions);
            }
            else
            {
                lblElectrodeCurrents.Text = "Electrode Currents";

                // The GL control must be released before a 2D background image can be shown in the
                // same panel.
                currentModelViewerHead.Unsubscribe(pnlHeadTopGraphic); // Unsubscribe to the OpenGL control in order to load a 2D image.

                // Load default 2D image
                pnlHeadTopGraphic.BackgroundImage = Properties.Resources.GUI__Head_Rotation_Top;
            }

            // === Configure 3D vs 2D Plane Orientation Graphic ===
            if (flatOrSTL)
            {
                pnlHeadProfileGraphic.BackgroundImage = null;
                currentModelViewerPlane.InitializeGLControl(pnlHeadProfileGraphic, _publicFunctions);
            }
            else
            {
                currentModelViewerPlane.Unsubscribe(pnlHeadProfileGraphic); // Unsubscribe to the OpenGL control in order to load a 2D image.

                // Load default 2D image
                pnlHeadProfileGraphic.BackgroundImage = Properties.Resources.GUI__Head_Rotation_Profile2;
            }

            // === If Settings GUI is open, update both checkboxes ===
            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.UpdateGraphicsChecks();
            }
        }

        /// <summary>
        /// Retrieves the available STL resources.
        /// </summary>
        public List<string> GetAvailableStlResources()
        {
            List<string> availableStlList = [];

            // The resource set is read with createIfNotExists and tryParents both true, so
            // neutral-culture resources are included when the current culture has none.
            var resourceSet = Properties.Resources.ResourceManager.GetResourceSet(CultureInfo.CurrentCulture, true, true);

            foreach (DictionaryEntry resource in resourceSet)
            {
                string? resourceName = resource.Key.ToString();
                // The prefix check ignores case, but Replace is case-sensitive and removes every
                // occurrence of "stl_". For example, "stl_Head" becomes "Head", while a key
                // starting "STL_" keeps its prefix.
                if (resourceName!.StartsWith("stl_", StringComparison.OrdinalIgnoreCase))
                {
                    availableStlList.Add(resourceName.Replace("stl_", ""));
                }
            }
            return availableStlList;
        }

        /// <summary>
        /// Sets the current model viewers from the registry or defaults if not found.
        /// </summary>
        void SetCurrentModelViewersFromRegistryOrDefault()
        {
            string? lastHeadModel = _publicFunctions.ReadFromRegistry<string>("Last_Model_Head");
            string? lastPlaneModel = _publicFunctions.ReadFromRegistry<string>("Last_Model_Plane");

            // Head model: from registry → name or model → predefined → default
            currentModelViewerHead = null;
            // Each viewer is chosen in up to three steps: the name saved in the registry, then a
            // predefined viewer whose name contains the keyword, then the default viewer. The
            // result is then checked against the STL resources actually available.
            if (!string.IsNullOrEmpty(lastHeadModel))
            {
                currentModelViewerHead = modelViewersList.FirstOrDefault(mv => mv.name == lastHeadModel);
            }
            if (currentModelViewerHead == null)
            {
                currentModelViewerHead = _publicFunctions.predefinedModelViewers.FirstOrDefault(mv => mv.name.ToLower().Contains("head")) ?? Defaults.defaultModelViewer;
            }

            // Verify model exists in availableSTLsList

            if (currentModelViewerHead == null || !availableSTLsList.Contains(currentModelViewerHead.model))
            {
                currentModelViewerHead = _publicFunctions.predefinedModelViewers.FirstOrDefault(mv => mv.model.ToLower().Contains("head")) ?? Defaults.defaultModelViewer;
            }

            // Plane model: from registry → name or model → predefined → default
            currentModelViewerPlane = null;
            if (!string.IsNullOrEmpty(lastPlaneModel))
            {
                currentModelViewerPlane = modelViewersList.FirstOrDefault(mv => mv.name == lastPlaneModel);
            }
            if (currentModelViewerPlane == null)
            {
                // The plane falls back to a predefined viewer whose name contains "f35", matched
                // case-insensitively through ToLower.
                currentModelViewerPlane = _publicFunctions.predefinedModelViewers.FirstOrDefault(mv => mv.name.ToLower().Contains("f35")) ?? Defaults.defaultModelViewer;
            }
            // Verify model exists in availableSTLsList
            if (currentModelViewerPlane == null || !availableSTLsList.Contains(currentModelViewerPlane.model))
            {
                currentModelViewerPlane = _publicFunctions.predefinedModelViewers.FirstOrDefault(mv => mv.model.ToLower().Contains("f35")) ?? Defaults.defaultModelViewer;
            }

            // The centre-of-mass orientation is reapplied after selection, so a viewer reused from
            // the list starts from its stored orientation.
            currentModelViewerHead?.SetCoMOrientation(currentModelViewerHead.orientationCoM);
            currentModelViewerPlane?.SetCoMOrientation(currentModelViewerPlane.orientationCoM);
        }

        /// <summary>
        /// Resizes a control proportionally to the main UI window.
        /// </summary>
        void ResizeControl(Control control, Rectangle originalControlRect, float originalFontSize)
        {
            if (control == null || origRectForm.Width == 0)
            {
                return; // Avoid division by zero
            }

            // ✅ Proportional Resizing and Repositioning
            float widthRatio = (float)ClientRectangle.Width / origRectForm.Width;
            float heightRatio = (float)ClientRectangle.Height / origRectForm.Height;

            float newX = originalControlRect.Location.X * widthRatio;
            float newY = originalControlRect.Location.Y * heightRatio;

            control.Location = new Point((int)newX, (int)newY);


            int newWidth = (int)(originalControlRect.Width * widthRatio);
            int newHeight = (int)(originalControlRect.Height * heightRatio);

            // A collapsed or minimized window can make either dimension zero; the size is kept
            // unchanged then, while the position is still updated.
            if (newWidth > 0 && newHeight > 0)
            {
                control.Width = newWidth;
                control.Height = newHeight;
            }

            // Adjust font scaling
            float scaleFactor = Math.Min(widthRatio, heightRatio);
            float newFontSize = originalFontSize * scaleFactor * fontDpiRatio * adjustFontScale;

            if (newFontSize > 0)
            {
                // A new Font is created on every resize event; the previous font object is not
                // disposed here.
                Font newFont = new Font(control.Font.FontFamily, newFontSize, control.Font.Style);
                control.Font = newFont;
            }
        }

        /// <summary>
        /// Handles the Resize event of the PeldeTorProgram form.
        /// </summary>
        private void peldeTorProgram_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                ResizeChildrenControls();
                Debug.WriteLine("Form Resized (Maximized): ClientSize = " + ClientSize);
            }
        }

        /// <summary>
        /// Handles the SizeChanged event of the PeldeTorProgram form.
        /// </summary>
        private void peldeTorProgram_SizeChanged(object sender, EventArgs e)
        {
            ResizeChildrenControls();
            Debug.WriteLine("Form Resized (Size Changed): ClientSize = " + ClientSize);
        }
    }
}
