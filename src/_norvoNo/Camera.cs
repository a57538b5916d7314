namespace _norvoNo
{
	/// <summary>
	/// Marker strings that delimit the time and velocity fields when a text line is parsed.
	/// </summary>
	public class Camera : IHasName, IRegistryItem
	{
		public string name { get; set; }
		public string parseTimeStart { get; set; }
		public string parseTimeEnd { get; set; }
		public string parseVelocityStart { get; set; }
		public string parseVelocityEnd { get; set; }
	}
}
