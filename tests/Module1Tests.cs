/*
 * Checks that the enabled flag follows whether a writable view is active, and that count-prefixed
 * UTF-16 pointer arrays are read back in order.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace VgVwU
{
	public unsafe class Module1Tests
	{
		[DllImport("khost")]
		private static extern void SetActiveView(bool* readOnly);

		[Fact]
		public void CommandIsEnabledOnlyWithAWritableActiveView()
		{
			bool enabled = true, readOnly = false;
			SetActiveView(null);
			Module1.UpdateCommandEnabledState((K_Command*)&enabled);
			Assert.False(enabled);
			SetActiveView(&readOnly);
			Module1.UpdateCommandEnabledState((K_Command*)&enabled);
			Assert.True(enabled);
			// SetActiveView is not called again, so the test relies on the host reading readOnly
			// through the stored pointer.
			readOnly = true;
			Module1.UpdateCommandEnabledState((K_Command*)&enabled);
			Assert.False(enabled);
			SetActiveView(null);
		}

		[Fact]
		public void StringSetIsCopiedInOrder()
		{
			fixed (char* first = "alpha", second = "été")
			{
				IntPtr* stringSet = stackalloc IntPtr[] { (IntPtr)2, (IntPtr)first, (IntPtr)second };
				Assert.Equal(new[] { "alpha", "été" }, Module1.ToStringArray((K_String_Set*)stringSet));
				// A zero count must give an empty array even though the pointer slots remain.
				stringSet[0] = IntPtr.Zero;
				Assert.Empty(Module1.ToStringArray((K_String_Set*)stringSet));
			}
		}
	}
}
