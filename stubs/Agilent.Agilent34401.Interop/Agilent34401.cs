// Stand-in for the interop assembly of the Agilent 34401 IVI-COM driver, which no registry serves:
// it reaches no device and only simulates a 34401A, with the members that Example1 calls.
using System;

namespace Agilent.Agilent34401.Interop
{
	public class Agilent34401
	{
		public Identity Identity = new Identity();
		public DCVoltage DCVoltage = new DCVoltage();
		public Trigger Trigger = new Trigger();
		public Measurement Measurement;
		public Utility Utility = new Utility();
		public bool Initialized;

		public Agilent34401()
		{
			Measurement = new Measurement(this);
		}

		public void Initialize(string resourceName, bool idQuery, bool reset, string optionString)
		{
			bool simulate = false;
			foreach (string option in optionString.Split(','))
			{
				string[] nameValue = option.Split('=', 2);
				if (nameValue[0].Trim() == "Simulate")
					simulate = bool.Parse(nameValue[1].Trim());
			}
			// Unlike the real driver, which opens an I/O session to the named resource, this stub
			// accepts only Simulate=true in the option string and otherwise throws.
			if (!simulate)
				throw new InvalidOperationException("Cannot reach " + resourceName + ": this stand-in only simulates (Simulate=true)");
			Identity.InstrumentModel = "34401A";
			Identity.InstrumentFirmwareRevision = "simulated";
			Identity.InstrumentManufacturer = "Agilent Technologies";
			Initialized = true;
		}

		public void Close()
		{
			Initialized = false;
		}
	}

	public class Agilent34401Class : Agilent34401
	{
	}

	public class Identity
	{
		public string Identifier = "Agilent34401", Revision = "0.1 stand-in", Vendor = "Example1 stand-in";
		public string InstrumentModel, InstrumentFirmwareRevision, InstrumentManufacturer;
	}

	public class DCVoltage
	{
		internal double Range = -1.0;

		public void Configure(double range, double resolution)
		{
			Range = range;
		}
	}

	public class Trigger
	{
		public MultiPoint MultiPoint = new MultiPoint();
	}

	public class MultiPoint
	{
		public int Count = 1;
	}

	public class Measurement
	{
		Agilent34401 driver;

		internal Measurement(Agilent34401 driver)
		{
			this.driver = driver;
		}

		// Auto-range (-1.0) reads within 10 V.
		public void ReadMultiPoint(int maxTime, ref double[] readings)
		{
			double range = driver.DCVoltage.Range < 0 ? 10.0 : driver.DCVoltage.Range;
			readings = new double[driver.Trigger.MultiPoint.Count];
			// The readings are random values spread evenly within plus or minus the range, not
			// measurements as the real driver returns.
			for (int i = 0; i < readings.Length; i++)
				readings[i] = (Random.Shared.NextDouble() * 2 - 1) * range;
		}
	}

	public class Utility
	{
		public void ErrorQuery(ref int code, ref string message)
		{
			code = 0;
			message = "No error";
		}
	}
}
