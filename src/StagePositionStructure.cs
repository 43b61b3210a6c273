namespace Ellalin.Metrology.Instrument.Interfaces
{
	/// <summary>
	/// A stage position as plain values: X, Y, Z in millimetres and RX, RY, RZ in universal
	/// degrees. NaN is the empty value.
	/// </summary>
	public struct StagePositionStructure
	{
		/// <summary>
		/// Initializes all six components with value.
		/// </summary>
		public StagePositionStructure(double value)
		{
			X = Y = Z = RX = RY = RZ = value;
		}

		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }
		public double RX { get; set; }
		public double RY { get; set; }
		public double RZ { get; set; }

		/// <summary>
		/// Indicates whether value is the empty value.
		/// </summary>
		public static bool IsEmptyValue(double value)
		{
			return double.IsNaN(value);
		}
	}
}
