/*
 * Demonstrates a 34401 multimeter driver as a console program. It prints the driver's own
 * identity, initializes a GPIB session with simulation enabled, and then prints the instrument's
 * identity. Next it takes a multi-point DC voltage reading and reads the instrument's error queue
 * until it is empty. Any exception is printed, and the session is still closed before the program
 * waits for Enter.
 */
using System;
using Agilent.Agilent34401.Interop;

namespace Example1
{
	public class App
	{
		[STAThread]
		public static void Main(string[] args)

		{	
			Agilent34401 driver = null;
			try
			{
				//**************************
				//  Setup driver
				//**************************
				driver = new Agilent34401Class();
				string idn = driver.Identity.Identifier;
				Console.WriteLine("Identifier: {0}", idn);

				string rev = driver.Identity.Revision;
				Console.WriteLine("Revision: {0}", rev);

				string ven = driver.Identity.Vendor;
				Console.WriteLine("Vendor: {0}", ven);


				//**************************
				//  Initialize driver
				//**************************
				string rscStr = "GPIB0::2::INSTR";
				string optStr1 = "QueryInstrStatus=true, Simulate=true";
				string optStr2 = "DriverSetup= Trace=false";

				// The two option strings are joined with a comma into one option list.
				driver.Initialize(rscStr, true, true, optStr1 + "," + optStr2);
				Console.WriteLine("  Driver Initialized");

				string model = driver.Identity.InstrumentModel;
				Console.WriteLine("InstrumentModel: {0}", model);
				string fw_rev = driver.Identity.InstrumentFirmwareRevision;
				Console.WriteLine("InstrumentFirmwareRevision: {0}", fw_rev);
				string manufacturer = driver.Identity.InstrumentManufacturer;
				Console.WriteLine("InstrumentManufacturer: {0}\n", manufacturer);


				//**************************
				//  Exersize driver functions
				//**************************

				Console.WriteLine("  Measuring DC Voltage");
				// This one-element array is passed by ref, so the read can replace it; the length
				// printed below is that of the array the read hands back.
				double[] readingArray = new double[1];

				driver.DCVoltage.Configure(-1.0, 1.0);
				// The trigger count is set to 5 before the read, so the multi-point read covers
				// five points.
				driver.Trigger.MultiPoint.Count = 5;

				driver.Measurement.ReadMultiPoint(5000, ref readingArray);

				Console.Write("Points: {0}   Data: ", readingArray.Length);
				for (int i=0; i<readingArray.Length; i++)
					Console.Write("{0}, ", readingArray[i]);
				Console.WriteLine();

				//**************************
				//  Check instrument for errors
				//**************************
				int errCode = -1;
				string errMsg = null;

				Console.WriteLine("");
				// errCode starts at -1, so the query runs at least once, and the loop ends only
				// when code 0 comes back.
				while (errCode != 0)
				{	
					driver.Utility.ErrorQuery(ref errCode, ref errMsg);
					Console.WriteLine("ErrorQuery: {0}, {1}", errCode, errMsg);
				}

			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				
			}
			finally
			{	if ((driver != null) && (driver.Initialized))
				{
					// Close runs only when the driver was created and reports itself initialized,
					// so a failure in the constructor or in Initialize skips it.
					driver.Close();
					Console.WriteLine("  Driver Closed");
				}
			}

			Console.WriteLine("\nDone - Press Enter to Exit");
			Console.ReadLine();
		}
	}
}
