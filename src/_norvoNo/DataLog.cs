using System.Windows.Forms;

namespace _norvoNo
{
	/// <summary>
	/// Logging profile, made up of the current file and record state plus per-field include
	/// switches.
	/// </summary>
	public class DataLog : IHasName, IRegistryItem
	{
		public string name { get; set; }
		public bool logData { get; set; }
		public string currentFile { get; set; }
		public string filePath { get; set; }
		public string currentInput { get; set; }
		public string currentRawData { get; set; }
		public string stimCommand { get; set; }
		public string currentName { get; set; }
		public bool askForName { get; set; }
		public bool newFile { get; set; }
		public bool includeTime { get; set; }
		public bool includeInputProfile { get; set; }
		public bool includeHardwareSettings { get; set; }
		public bool includeHardwareProfile { get; set; }
		public bool includeUserProfile { get; set; }
		public bool includeInputSource { get; set; }
		public bool includeRawData { get; set; }
		/// <summary>
		/// The per-axis switches are ThreeAxisBool references and are null unless assigned.
		/// </summary>
		public ThreeAxisBool includeAngularVelPer { get; set; }
		public ThreeAxisBool includeHeadOrientDeg { get; set; }
		public ThreeAxisBool includePerceivedVelPer { get; set; }
		public ThreeAxisBool includeCurrent { get; set; }
		public bool includeElectrodeOne { get; set; }
		public bool includeElectrodeTwo { get; set; }
		public bool includeElectrodeThree { get; set; }
		public bool includeElectrodeFour { get; set; }
		public bool includeStimCommands { get; set; }
	}
}
