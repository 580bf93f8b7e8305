namespace VgVwU
{
	// The host's native types. Module1 only passes pointers to them and casts between them.
	internal struct K_View_Basis { }
	internal struct K_Command { }
	internal struct K_List { }
	internal struct K_String_Set { }
	internal struct K_LStringW { }
	internal struct NativeStringArray { }
	internal struct NativeWString { }
}
