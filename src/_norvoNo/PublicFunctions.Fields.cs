/*
 * Holds the state and pass-through properties of PublicFunctions. GUI flags are read live from the
 * settings GUI object. The four lists are read and assigned directly on the main program object,
 * so both sides work on the same list instances.
 */
using System.Collections.Generic;
using System.Windows.Forms;
namespace _norvoNo
{
    public partial class PublicFunctions
    {
        #region Private variables
        internal readonly _norvoNo.PeldeTorProgram _mainProgram;
        private readonly _norvoNo.PeldeTorProgram.SettingsGUI _guiForm;
        private bool _showErrors;
        private readonly GUI_Settings _guiSettingsForm;
        private readonly RegistryManager _registry;
        #endregion

        #region Public variables
        /// <summary>
        /// Read-only views over the settings GUI object, so each read gives its current state
        /// rather than a stored copy.
        /// </summary>
        public bool GuiSettingsOpen { get { return _guiForm.IsOpen; } }
        public bool ShowFullData { get { return _guiForm.ShowFullData; } }
        public PeldeTorProgram.GUIMode GuiMode { get { return _guiForm.Mode; } }
        /// <summary>
        /// Unlike the GUI flags, this value is kept in this class and can be changed.
        /// </summary>
        public bool ShowErrors { get { return _showErrors; } set { _showErrors = value; } }
        /// <summary>
        /// Assigning replaces the main program's list itself, so code still holding the old list
        /// keeps seeing the old contents.
        /// </summary>
        public List<Input> inputsList { get { return _mainProgram.inputsList; } set { _mainProgram.inputsList = value; } }
        public List<HardwareMode> hardwareModesList { get { return _mainProgram.hardwareModesList; } set { _mainProgram.hardwareModesList = value; } }
        public List<GameController> gameControllersList { get { return _mainProgram.gameControllersList; } set { _mainProgram.gameControllersList = value; } }
        public List<ModelViewer> modelViewersList { get { return _mainProgram.modelViewersList; } set { _mainProgram.modelViewersList = value; } }
        /// <summary>
        /// Built-in profiles, filled once by the constructor. ReadAllFromRegistry adds each to its
        /// list unless a saved profile already has its name.
        /// </summary>
        public List<Input> predefinedInputs;
        public List<HardwareMode> predefinedHardwareModes;
        public List<ModelViewer> predefinedModelViewers;
        public List<GameController> predefinedGameControllers;
        #endregion
    }
}
