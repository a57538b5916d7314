/*
 * Stores a settings profile: a name, a saveToRegistry flag and saveLocation, and four grouped
 * parts: GraphicsSettings, StimSettings, TrackbarDivisions and a ThreeAxisBool for disorientation.
 * It also holds appliedKinState and sensitivityModel. Each nested group has its own constructor,
 * so defaults apply at two levels. A missing group takes the whole default object, while a group
 * built with some arguments missing takes each missing field from the matching default group.
 */
namespace _norvoNo
{
	public class Settings : IHasName, IRegistryItem
	{
		/// <summary>
		/// Any argument left null takes its value from Defaults.defaultSettings; the new-profile
		/// caller leaves out appliedKinState and sensitivityModel.
		/// </summary>
		public Settings(string name = null, bool? saveToRegistry = null, string saveLocation = null, GraphicsSettings graphics = null,
			StimSettings stim = null, TrackbarDivisions trkbardiv = null, Input.KinematicState? appliedKinState = null,
			ThreeAxisBool disorientation = null, SensitivityModel? sensitivityModel = null)
		{
			// Nested objects are assigned as references with no copy made here, so when graphics,
			// stim, trkbardiv or disorientation fall back, later edits through this profile reach
			// the object that Defaults member returned.
			this.name = name ?? Defaults.defaultSettings.name;
			this.saveToRegistry = saveToRegistry ?? Defaults.defaultSettings.saveToRegistry;
			this.saveLocation = saveLocation ?? Defaults.defaultSettings.saveLocation;
			this.graphics = graphics ?? Defaults.defaultSettings.graphics;
			this.stim = stim ?? Defaults.defaultSettings.stim;
			this.trkbardiv = trkbardiv ?? Defaults.defaultSettings.trkbardiv;
			this.appliedKinState = appliedKinState ?? Defaults.defaultSettings.appliedKinState;
			this.disorientation = disorientation ?? Defaults.defaultSettings.disorientation;
			this.sensitivityModel = sensitivityModel ?? Defaults.defaultSettings.sensitivityModel;
		}

		public string name { get; set; }
		public bool saveToRegistry { get; set; }
		public string saveLocation { get; set; }
		public GraphicsSettings graphics { get; set; }
		public StimSettings stim { get; set; }
		public TrackbarDivisions trkbardiv { get; set; }
		public Input.KinematicState appliedKinState { get; set; }
		public ThreeAxisBool disorientation { get; set; }
		public SensitivityModel sensitivityModel { get; set; }

		/// <summary>
		/// Example of the two levels: new Settings(graphics: new GraphicsSettings(chartLength:
		/// 500)) keeps 500 and takes the other eight fields from Defaults.defaultSettings.graphics,
		/// while new Settings() takes the graphics object itself.
		/// </summary>
		public class GraphicsSettings
		{
			/// <summary>
			/// Any argument left null takes its value from Defaults.defaultSettings.graphics.
			/// </summary>
			public GraphicsSettings(int? intervalPeriod = null, int? chartLength = null, int? chartWindow = null, bool? plane3D = null, bool? head3D = null,
				bool? showArrows = null, bool? showElectrodeValues = null, bool? showCurrentValues = null, bool? changeSize = null)
			{
				this.intervalPeriod = intervalPeriod ?? Defaults.defaultSettings.graphics.intervalPeriod;
				this.chartLength = chartLength ?? Defaults.defaultSettings.graphics.chartLength;
				this.chartWindow = chartWindow ?? Defaults.defaultSettings.graphics.chartWindow;
				this.plane3D = plane3D ?? Defaults.defaultSettings.graphics.plane3D;
				this.head3D = head3D ?? Defaults.defaultSettings.graphics.head3D;
				this.showArrows = showArrows ?? Defaults.defaultSettings.graphics.showArrows;
				this.showElectrodeValues = showElectrodeValues ?? Defaults.defaultSettings.graphics.showElectrodeValues;
				this.showCurrentValues = showCurrentValues ?? Defaults.defaultSettings.graphics.showCurrentValues;
				this.changeSize = changeSize ?? Defaults.defaultSettings.graphics.changeSize;
			}
			public int intervalPeriod { get; set; }
			public int chartLength { get; set; }
			public int chartWindow { get; set; }
			public bool plane3D { get; set; }
			public bool head3D { get; set; }
			public bool showArrows { get; set; }
			public bool showElectrodeValues { get; set; }
			public bool showCurrentValues { get; set; }
			public bool changeSize { get; set; }
		}

		/// <summary>
		/// frequency and onsetRateHardware are ints while onsetRateSens, minCurrent and maxCurrent
		/// are floats. The constructor stores them as given, with no range check and no check that
		/// minCurrent is at most maxCurrent.
		/// </summary>
		public class StimSettings
		{
			/// <summary>
			/// Any argument left null takes its value from Defaults.defaultSettings.stim.
			/// </summary>
			public StimSettings(int? frequency = null, float? onsetRateSens = null, int? onsetRateHardware = null, float? minCurrent = null, float? maxCurrent = null)
			{
				this.frequency = frequency ?? Defaults.defaultSettings.stim.frequency;
				this.onsetRateSens = onsetRateSens ?? Defaults.defaultSettings.stim.onsetRateSens;
				this.onsetRateHardware = onsetRateHardware ?? Defaults.defaultSettings.stim.onsetRateHardware;
				this.minCurrent = minCurrent ?? Defaults.defaultSettings.stim.minCurrent;
				this.maxCurrent = maxCurrent ?? Defaults.defaultSettings.stim.maxCurrent;
			}
			public int frequency { get; set; }
			public float onsetRateSens { get; set; }
			public int onsetRateHardware { get; set; }
			public float minCurrent { get; set; }
			public float maxCurrent { get; set; }

		}

		/// <summary>
		/// An explicit 0 here is stored as 0, not replaced by the default, so a caller that wants a
		/// default value must pass null or leave the argument out.
		/// </summary>
		public class TrackbarDivisions
		{
			/// <summary>
			/// Any argument left null takes its value from Defaults.defaultSettings.trkbardiv.
			/// </summary>
			public TrackbarDivisions(int? stimPeak = null, int? chnlSens = null, int? angVel = null, int? headPos = null)
			{
				this.stimPeak = stimPeak ?? Defaults.defaultSettings.trkbardiv.stimPeak;
				this.chnlSens = chnlSens ?? Defaults.defaultSettings.trkbardiv.chnlSens;
				this.angVel = angVel ?? Defaults.defaultSettings.trkbardiv.angVel;
				this.headPos = headPos ?? Defaults.defaultSettings.trkbardiv.headPos;
			}
			public int stimPeak { get; set; }
			public int chnlSens { get; set; }
			public int angVel { get; set; }
			public int headPos { get; set; }
		}
	}
}
