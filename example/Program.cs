// Example program: creates LibDebug at start-up and logs its arguments through it, as a program does.
using System;
using DebugAssistant;

namespace Example
{
	static class Program
	{
		static void Main(string[] args)
		{
			LibDebug debug = new LibDebug();
			for (int i = 0; i < args.Length; i++) {
				// Each argument goes to the data listener, and its 1-based position goes to the
				// trace listener; with two arguments, the second writes "argument 2 of 2".
				debug.DataListener.WriteLine("{0}", args[i]);
				debug.TraceListener.WriteLine("argument {0} of {1}", i + 1, args.Length);
			}
			Console.WriteLine(debug.ToString());
			Console.WriteLine("ToLogBytes: {0} bytes", debug.ToLogBytes().Length);
		}
	}
}
