namespace _norvoNo
{
	/// <summary>
	/// Application settings profile. The nested setting groups are reference types and are null
	/// until assigned or deserialized.
	/// </summary>
	public class Settings : IHasName, IRegistryItem
	{
		public string name { get; set; }
		/// <summary>
		/// Chooses between storing the profile in the registry and storing it at saveLocation.
		/// </summary>
		public bool saveToRegistry { get; set; }
		public string saveLocation { get; set; }
		public GraphicsSettings graphics { get; set; }
		public StimSettings stim { get; set; }
		public TrackbarDivisions trkbardiv { get; set; }
		public Input.KinematicState appliedKinState { get; set; }
		public ThreeAxisBool disorientation { get; set; }
		public SensitivityModel sensitivityModel { get; set; }

		public class GraphicsSettings
		{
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
		/// Stimulation output parameters. onsetRateSens is a float, while the hardware rate is an
		/// integer.
		/// </summary>
		public class StimSettings
		{
			public int frequency { get; set; }
			public float onsetRateSens { get; set; }
			public int onsetRateHardware { get; set; }
			public float minCurrent { get; set; }
			public float maxCurrent { get; set; }

		}

		/// <summary>
		/// Number of divisions used by each trackbar.
		/// </summary>
		public class TrackbarDivisions
		{
			public int stimPeak { get; set; }
			public int chnlSens { get; set; }
			public int angVel { get; set; }
			public int headPos { get; set; }
		}
	}
}
