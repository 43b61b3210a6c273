using System;

namespace Ellalin.Metrology.Motion.Interfaces
{
	/// <summary>
	/// Encapsulates a motion fault and its description
	/// </summary>
	public class FaultEventArgs : EventArgs
	{
		private readonly Fault fault;
		private readonly string description;

		/// <summary>
		/// Fault Event Args constructor
		/// </summary>
		/// <param name="fault">the fault being reported</param>
		/// <param name="description">non-localized description</param>
		public FaultEventArgs(Fault fault, string description)
		{
			this.fault = fault;
			this.description = description;
		}

		/// <summary>
		/// Fault Event Args constructor
		/// </summary>
		/// <param name="fault">the fault being reported; its string form is used as the description</param>
		public FaultEventArgs(Fault fault)
		{
			this.fault = fault;
			this.description = fault.ToString();
		}

		/// <summary>
		/// Triage assessment
		/// </summary>
		public Fault Fault
		{
			get { return fault; }
		}

		/// <summary>
		/// non-localized part description
		/// </summary>
		public string Description
		{
			get { return description; }
		}
	}
}
