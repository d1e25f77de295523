/*
 * Declares kernel32 entry points and wraps FormatMessage to turn a Win32 error code into its
 * system message text.
 */
using System;
using System.Runtime.InteropServices;

namespace ConstructionDataManager.Interop
{
	public class Kernel32 
	{

		[DllImport("kernel32.dll") ]
		public static extern bool Beep(int Frequency,int Duration);

		public const uint  FORMAT_MESSAGE_ALLOCATE_BUFFER  =  0x00000100;
		public const uint  FORMAT_MESSAGE_IGNORE_INSERTS   =  0x00000200;
		public const uint  FORMAT_MESSAGE_FROM_SYSTEM      =  0x00001000;

		[DllImport("Kernel32.dll", CharSet=CharSet.None, ExactSpelling=false, SetLastError=true)]
		public static extern uint FormatMessage(
			uint dwFlags ,  
			IntPtr lpSource ,     
			uint dwMessageId ,			
			uint dwLanguageId ,		
			ref IntPtr lpBuffer ,	
			uint nSize ,			
			IntPtr pArguments 		
			);

		[DllImport("kernel32.dll", ExactSpelling=false, SetLastError=true)]
		public static extern IntPtr LocalFree(IntPtr hMem);


		private Kernel32(){}

		public static string SystemErrorAsString (int error)
		{
			IntPtr ptr = System.IntPtr.Zero;

			// ALLOCATE_BUFFER makes the system allocate the text and write its address into ptr,
			// which is why ptr is passed by ref and later released with LocalFree.
			FormatMessage (
				Kernel32.FORMAT_MESSAGE_ALLOCATE_BUFFER | FORMAT_MESSAGE_IGNORE_INSERTS | FORMAT_MESSAGE_FROM_SYSTEM, 
				System.IntPtr.Zero, 
				(uint)error, 
				0, // Default language
				ref ptr, 
				0 ,
				System.IntPtr.Zero );


			// If no message was produced, ptr stays IntPtr.Zero and PtrToStringAnsi returns null,
			// so callers may receive null.
			String strError = Marshal.PtrToStringAnsi(ptr);	
			ptr = LocalFree(ptr);

			return strError;
		}
	}
}
