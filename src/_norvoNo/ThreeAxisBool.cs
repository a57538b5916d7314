
/*
 * Holds one flag per axis. new ThreeAxisBool(true) binds to the single-bool constructor and sets
 * all three, while named nullable arguments fill missing axes from Defaults.defaultThreeAxisBool.
 */
namespace _norvoNo
{
	public class ThreeAxisBool
	{
		public ThreeAxisBool(bool? yaw = null, bool? pitch = null, bool? roll = null)
		{
			this.yaw = yaw ?? Defaults.defaultThreeAxisBool.yaw;
			this.pitch = pitch ?? Defaults.defaultThreeAxisBool.pitch;
			this.roll = roll ?? Defaults.defaultThreeAxisBool.roll;
		}
		public ThreeAxisBool(bool value)
		{
			this.yaw = value;
			this.pitch = value;
			this.roll = value;
		}
		public bool yaw { get; set; }
		public bool pitch { get; set; }
		public bool roll { get; set; }
	}
}
