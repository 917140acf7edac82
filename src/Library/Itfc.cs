/*
 * Managed entry points into the native KArthurCore.dll, all using the cdecl calling convention and
 * returning an int from the native side. String arguments use the DllImport default marshalling.
 */
using System.Runtime.InteropServices;

namespace Library
{
	public class Itfc
	{
		[DllImport("KArthurCore.dll", CallingConvention=CallingConvention.Cdecl)]
		public static extern int LoadGame(string filename);
		[DllImport("KArthurCore.dll", CallingConvention=CallingConvention.Cdecl)]
		public static extern int SaveGame(string filename);
		[DllImport("KArthurCore.dll", CallingConvention=CallingConvention.Cdecl)]
		public static extern int NewGame();
		[DllImport("KArthurCore.dll", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Setup();
		[DllImport("KArthurCore.dll", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Initialize();
		/// <summary>
		/// The native side writes the answer into the caller's byte array, which is passed as a
		/// pointer to its first element, so the caller must allocate a large enough buffer.
		/// </summary>
		[DllImport("KArthurCore.dll", CallingConvention=CallingConvention.Cdecl)]
		public static extern int GetSetting(string section, 
											string Key, 
											[MarshalAs(UnmanagedType.LPArray)] byte[] ans);
		[DllImport("KArthurCore.dll", CallingConvention=CallingConvention.Cdecl)]
		public static extern int SetSetting(string section, string Key, string inf);
		[DllImport("KArthurCore.dll", CallingConvention=CallingConvention.Cdecl)]
		public static extern int ProcessTurn(string action);

		/// <summary>
		/// Every member is static, so an instance carries no state.
		/// </summary>
		public Itfc()
		{
		}
	}
}
