/*
 * Stores one data-log profile as plain properties. These are a logData flag, file name and path
 * strings, strings for the current input, raw data, stim command and name, the askForName and
 * newFile flags, and a set of include flags. Four of the include flags are ThreeAxisBool objects,
 * so yaw, pitch and roll are chosen apart. The constructor accepts any mix of given and missing
 * arguments, so a caller sets only what differs, and the class has no logic beyond that.
 */
using System.Windows.Forms;

namespace _norvoNo
{
	public class DataLog : IHasName, IRegistryItem
	{
		/// <summary>
		/// Any argument left null takes its value from Defaults.defaultDataLog.
		/// </summary>
		public DataLog(string name = null, bool? logData = null, string currentFile = null, string filePath = null,
			string currentInput = null, string currentRawData = null, string stimCommand = null,
			string currentName = null, bool? askForName = null, bool? newFile = null, bool? includeTime = null,
			bool? includeInputProfile = null, bool? includeHardwareSettings = null,
			bool? includeHardwareProfile = null, bool? includeUserProfile = null,
			bool? includeInputSource = null, bool? includeRawData = null,
			ThreeAxisBool includeAngularVelPer = null, ThreeAxisBool includeHeadOrientDeg = null,
			ThreeAxisBool includePerceivedVelPer = null, ThreeAxisBool includeCurrent = null,
			bool? includeElectrodeOne = null, bool? includeElectrodeTwo = null,
			bool? includeElectrodeThree = null, bool? includeElectrodeFour = null,
			bool? includeStimCommands = null)
		{
			// Unlike Camera, name also falls back, so new DataLog() with no arguments takes every
			// value from the default profile.
			this.name = name ?? Defaults.defaultDataLog.name;
			this.logData = logData ?? Defaults.defaultDataLog.logData;
			this.currentFile = currentFile ?? Defaults.defaultDataLog.currentFile;
			this.filePath = filePath ?? Defaults.defaultDataLog.filePath;
			this.currentInput = currentInput ?? Defaults.defaultDataLog.currentInput;
			this.currentRawData = currentRawData ?? Defaults.defaultDataLog.currentRawData;
			this.stimCommand = stimCommand ?? Defaults.defaultDataLog.stimCommand;
			this.currentName = currentName ?? Defaults.defaultDataLog.currentName;
			// Every argument is nullable, even the bools, so only null asks for the default:
			// passing askForName: false keeps false even if the default profile's askForName is
			// true.
			this.askForName = askForName ?? Defaults.defaultDataLog.askForName;
			this.newFile = newFile ?? Defaults.defaultDataLog.newFile;
			this.includeTime = includeTime ?? Defaults.defaultDataLog.includeTime;
			this.includeInputProfile = includeInputProfile ?? Defaults.defaultDataLog.includeInputProfile;
			this.includeHardwareSettings = includeHardwareSettings ?? Defaults.defaultDataLog.includeHardwareSettings;
			this.includeHardwareProfile = includeHardwareProfile ?? Defaults.defaultDataLog.includeHardwareProfile;
			this.includeUserProfile = includeUserProfile ?? Defaults.defaultDataLog.includeUserProfile;
			this.includeInputSource = includeInputSource ?? Defaults.defaultDataLog.includeInputSource;
			this.includeRawData = includeRawData ?? Defaults.defaultDataLog.includeRawData;
			// A missing ThreeAxisBool takes the whole object from Defaults.defaultDataLog,
			// assigned by reference with no copy made here. Passing new ThreeAxisBool(yaw: true)
			// instead fills pitch and roll from Defaults.defaultThreeAxisBool, a different source,
			// so the two routes can give different axes.
			this.includeAngularVelPer = includeAngularVelPer ?? Defaults.defaultDataLog.includeAngularVelPer;
			this.includeHeadOrientDeg = includeHeadOrientDeg ?? Defaults.defaultDataLog.includeHeadOrientDeg;
			this.includePerceivedVelPer = includePerceivedVelPer ?? Defaults.defaultDataLog.includePerceivedVelPer;
			this.includeCurrent = includeCurrent ?? Defaults.defaultDataLog.includeCurrent;
			this.includeElectrodeOne = includeElectrodeOne ?? Defaults.defaultDataLog.includeElectrodeOne;
			this.includeElectrodeTwo = includeElectrodeTwo ?? Defaults.defaultDataLog.includeElectrodeTwo;
			this.includeElectrodeThree = includeElectrodeThree ?? Defaults.defaultDataLog.includeElectrodeThree;
			this.includeElectrodeFour = includeElectrodeFour ?? Defaults.defaultDataLog.includeElectrodeFour;
			// Each line reads Defaults.defaultDataLog again, so each fallback takes whatever that
			// member returns at the moment of that read.
			this.includeStimCommands = includeStimCommands ?? Defaults.defaultDataLog.includeStimCommands;
		}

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
