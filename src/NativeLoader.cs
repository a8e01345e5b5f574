/*
 * Loads the native library and registers this assembly's loaded module with it, guarded by two
 * static flags. Callers run EnsureNativeLibrary and then RegisterNativeModule from static
 * constructors. The first step calls LoadModule with the assembly path. The second finds the
 * module's base address among the current process's modules and passes it to RegisterModule, or to
 * RegisterModuleFallback if that call fails. When the library cannot be reached, a message box is
 * shown and Application.Exit is requested.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal class NativeLoader
{
	private static bool nativeLibraryLoaded = false;

	private static bool moduleRegistered = false;

	internal static EvaluationType StoredEvaluationType;

	internal static System.DateTime StoredDate;

	/// <summary>
	/// Entry points are bound by short export names, with Cdecl calling and BSTR-marshalled
	/// strings. A missing library surfaces as a DllNotFoundException on the first call.
	/// </summary>
	[DllImport("TallaNex.MeUpdate.Component_nat.dll", EntryPoint="j", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Unicode)]
	internal static extern bool RegisterModuleFallback([MarshalAs(UnmanagedType.BStr)] string path, IntPtr baseAddress);

	[DllImport("TallaNex.MeUpdate.Component_nat.dll", EntryPoint="k", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Unicode)]
	internal static extern bool RegisterModule([MarshalAs(UnmanagedType.BStr)] string path, IntPtr baseAddress);

	[DllImport("TallaNex.MeUpdate.Component_nat.dll", EntryPoint="l", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Unicode)]
	internal static extern void LoadModule([MarshalAs(UnmanagedType.BStr)] string path);

	internal static void EnsureNativeLibrary()
	{
		if (!nativeLibraryLoaded)
		{
			try
			{
				// The flag is set before the call, so a nested call during loading skips the load.
				// Any exception clears it again, which lets a later call try once more.
				nativeLibraryLoaded = true;
				LoadModule(typeof(NativeLoader).Assembly.Location);
			}
			catch
			{
				nativeLibraryLoaded = false;
				System.Windows.Forms.MessageBox.Show("Can't find native library!  Please install the  native library to your local directory or to your system(32) directory.", "'TallaNex.MeUpdate.Component_nat.dll' not found!");
				// Application.Exit only asks the message loops to close, so execution returns here
				// afterwards.
				Application.Exit();
			}
		}
	}

	internal static void OnNativeStateChanged(bool value) {}
	
	/// <summary>
	/// Maps each character to 255 minus its low byte, building the result by repeated
	/// concatenation. Applying it twice restores any character below 256, and an empty string
	/// yields an empty string.
	/// </summary>
	internal static string InvertCharacters(string str)
	{			
		string result = "";

		for(int i=0; i < str.Length; i++)
		{
			result += (char)(255 - (byte)str[i]);
		}

		return result;		
	}

	/// <summary>
	/// Decodes Base64 into bytes and reads them as UTF-16 little-endian text; malformed Base64
	/// throws FormatException.
	/// </summary>
	internal static string DecodeBase64String(string s)
	{
		byte[] decbuff = System.Convert.FromBase64String(s);
		string result = System.Text.Encoding.Unicode.GetString(decbuff, 0, decbuff.Length);

		return result;
	}
	
	internal static int GetStatusCode(){return 0;}
	internal static object GetPlaceholder(){return null;}
	internal static void ResetNativeState(){}

	   internal static void RegisterNativeModule()
	   {
		   if (!moduleRegistered)
		   {
			   // Set before the scan and never cleared, so a failed or unmatched registration is
			   // not retried on a later call.
			   moduleRegistered = true;
			   string Upath = typeof(NativeLoader).Assembly.Location.ToString();
			   IntPtr UbaseAddr = IntPtr.Zero;
			   System.Diagnostics.Process currentProc = System.Diagnostics.Process.GetCurrentProcess();
				
			   // Compares each module's file name with the assembly location by exact string
			   // equality, so any difference in case or path form means no match and nothing is
			   // registered.
			   for (int i=0; i < currentProc.Modules.Count; i++) 
			   {
				   try 
				   {
					   if (currentProc.Modules[i].FileName.ToString() == Upath.ToString()) 
					   {
						   UbaseAddr = currentProc.Modules[i].BaseAddress;

						   try
						   {
							   // Only a DllNotFoundException leads to the fallback entry point.
							   // The outer handler also catches only that type, so any other
							   // exception propagates to the caller.
							   RegisterModule(Upath, UbaseAddr);
						   }
						   catch (System.DllNotFoundException){
							   try
							   {
								   RegisterModuleFallback(Upath, UbaseAddr);
							   }
							   catch(System.DllNotFoundException)
							   {
								   try
								   {
									   System.Windows.Forms.MessageBox.Show("Can't find native library!  Please install the  native library to your local directory or to your system(32) directory.", "'TallaNex.MeUpdate.Component_nat.dll' not found!");
									   Application.Exit();
									   // DoEvents pumps pending messages so the exit request can
									   // be processed; any exception in this block is swallowed.
									   Application.DoEvents();
								   }
								   catch{}
							   }
						   }
						   // Stops at the first matching module, so registration is attempted at
						   // most once per scan.
						   break;
					   }
				   }
				   catch(System.DllNotFoundException)
				   {

				   }
			   }
			   // Releases the Process object; the module data read earlier is not used after this
			   // point.
			   currentProc.Dispose();

            }
	   }
}
