/*
 * Runs App.Main with console output captured and one blank line as input, then checks the output
 * for the driver's model, five readings, the error query result and closing.
 */
using System;
using System.IO;
using Xunit;

namespace Example1.Tests
{
	public class AppTests
	{
		[Fact]
		public void MainRunsEveryJob()
		{
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			Console.SetIn(new StringReader("\n"));
			App.Main(new string[0]);
			string text = output.ToString();
			Assert.Matches(@"Driver Initialized\s+InstrumentModel: 34401A", text);
			Assert.Contains("Points: 5 ", text);
			Assert.Contains("ErrorQuery: 0, No error", text);
			Assert.Contains("Driver Closed", text);
		}
	}
}
