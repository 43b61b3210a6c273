namespace Ellalin.Metrology.Instrument.Interfaces.Component
{
	/// <summary>
	/// A piece of hardware and its identity.
	/// </summary>
	public interface IHardwareDevice
	{
		/// <summary>
		/// The string that identifies this device.
		/// </summary>
		string DeviceIdString { get; }

		/// <summary>
		/// The number that identifies this device.
		/// </summary>
		int DeviceId { get; }
	}
}
