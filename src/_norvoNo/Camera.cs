/*
 * Holds a named camera profile as five public string properties, a name and start and end markers
 * for time and for velocity, and implements IHasName and IRegistryItem.
 */
namespace _norvoNo
{
	public class Camera : IHasName, IRegistryItem
	{
		/// <summary>
		/// Any marker left null takes its value from Defaults.defaultCamera.
		/// </summary>
		public Camera(string name, string parseTimeStart = null, string parseTimeEnd = null, string parseVelocityStart = null, string parseVelocityEnd = null)
		{
			// Unlike the markers, name has no fallback, so a null name is stored as null.
			this.name = name;
			this.parseTimeStart = parseTimeStart ?? Defaults.defaultCamera.parseTimeStart;
			this.parseTimeEnd = parseTimeEnd ?? Defaults.defaultCamera.parseTimeEnd;
			this.parseVelocityStart = parseVelocityStart ?? Defaults.defaultCamera.parseVelocityStart;
			this.parseVelocityEnd = parseVelocityEnd ?? Defaults.defaultCamera.parseVelocityEnd;
		}
		public string name { get; set; }
		public string parseTimeStart { get; set; }
		public string parseTimeEnd { get; set; }
		public string parseVelocityStart { get; set; }
		public string parseVelocityEnd { get; set; }
	}
}
