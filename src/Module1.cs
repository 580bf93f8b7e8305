/*
 * Wraps entry points of the native khost library so that managed code can enable or disable a
 * command depending on whether an editable view is active, and can copy a native string set into a
 * managed array. The helpers below only combine these imports and hold no state.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace VgVwU
{
	internal static unsafe class Module1
	{
		[DllImport("khost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern K_View_Basis* GetActiveView();

		/// <summary>
		/// ThisCall passes the pointer as the native member function's implicit object; U1 reads
		/// the result as a one-byte bool.
		/// </summary>
		[DllImport("khost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static extern bool IsReadOnly(K_View_Basis* view);

		[DllImport("khost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern void SetEnabled(K_Command* command, [MarshalAs(UnmanagedType.U1)] bool enabled);

		[DllImport("khost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int GetCount(K_List* list);

		[DllImport("khost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern K_LStringW* GetAt(NativeStringArray* array, int index);

		[DllImport("khost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern char* GetBuffer(NativeWString* text);

		internal static void UpdateCommandEnabledState(K_Command* command)
		{
			// The null check short-circuits, so IsReadOnly never gets a null view; with no view,
			// or a read-only one, the command is disabled.
			if (GetActiveView() != null && !IsReadOnly(GetActiveView()))
			{
				SetEnabled(command, true);
			}
			else
			{
				SetEnabled(command, false);
			}
		}

		internal static string[] ToStringArray(K_String_Set* stringSet)
		{
			// The same pointer is read as a list for the count and as an array for each element; a
			// count of zero returns an empty array.
			string[] result = new string[GetCount((K_List*)stringSet)];
			for (int index = 0; index < result.Length; index++)
			{
				// new string(char*) copies characters up to the first null into a managed string.
				result[index] = new string(GetBuffer((NativeWString*)GetAt((NativeStringArray*)stringSet, index)));
			}
			return result;
		}
	}
}
