/*
 * Drives Module1 from the command line, printing the enabled flag it derives from the chosen
 * active view and then the strings it reads back from the remaining arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace VgVwU
{
	internal static unsafe class Program
	{
		[DllImport("khost")]
		private static extern void SetActiveView(bool* readOnly);

		// Plays the host: args[0] is none, writable or read-only; the other arguments form the string set.
		private static void Main(string[] args)
		{
			bool enabled = false, readOnly = args[0] == "read-only";
			SetActiveView(args[0] == "none" ? null : &readOnly);
			Module1.UpdateCommandEnabledState((K_Command*)&enabled);
			Console.WriteLine("Command enabled: " + enabled);
			IntPtr* stringSet = stackalloc IntPtr[args.Length];
			// Slot 0 holds the count, so args none, a, b gives 2, then pointers to a and b.
			stringSet[0] = (IntPtr)(args.Length - 1);
			for (int index = 1; index < args.Length; index++)
			{
				stringSet[index] = Marshal.StringToHGlobalUni(args[index]);
			}
			foreach (string text in Module1.ToStringArray((K_String_Set*)stringSet))
			{
				Console.WriteLine(text);
			}
		}
	}
}
