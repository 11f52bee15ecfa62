using System;
using System.Runtime.InteropServices;

namespace ALROREN.Common
{
	/// <summary>
	/// Encapsulates access to a Windows profile file or the WIN.INI file.
	/// </summary>
	internal class Profile
	{
		#region Native Interface

		/// Return Type: DWORD->unsigned int
		///lpAppName: LPCTSTR->CHAR*
		///lpKeyName: LPCTSTR->CHAR*
		///nDefault: INT->int
		///lpFileName: LPCTSTR->CHAR*
		[DllImport("Kernel32.dll",EntryPoint="GetPrivateProfileInt",CharSet=CharSet.Auto)]
		internal static extern  uint GetPrivateProfileInt(
			string section,
			string keyName,
			int valueDefault,
			string fileName );
		
		/// Return Type: DWORD->unsigned int
		///lpAppName: LPCTSTR->CHAR*
		///lpKeyName: LPCTSTR->CHAR*
		///lpDefault: LPCTSTR->CHAR*
		///lpReturnedString: LPTSTR->CHAR*
		///nSize: DWORD->unsigned int
		///lpFileName: LPCTSTR->CHAR*
		[DllImport("Kernel32.dll",EntryPoint="GetPrivateProfileString",CharSet=CharSet.Auto)]
		internal static extern  uint GetPrivateProfileString(
			string section,
			string keyName,
			string valueDefault,
			IntPtr lpReturnedString,
			uint cbString,
			string fileName );
		
		/// Return Type: DWORD->unsigned int
		///lpAppName: LPCTSTR->CHAR*
		///lpReturnedString: LPSTR->CHAR*
		///nSize: DWORD->unsigned int
		///lpFileName: LPCTSTR->CHAR*
		[DllImport("Kernel32.dll",EntryPoint="GetPrivateProfileSection",CharSet=CharSet.Auto)]
		internal static extern  uint GetPrivateProfileSection( 
			string section,
			IntPtr lpRetBuffer,
			uint cbBuffer,
			string fileName );

		/// Return Type: DWORD->unsigned int
		///lpszRetBuffer: LPTSTR->CHAR*
		///nSize: DWORD->unsigned int
		///lpFileName: LPCTSTR->CHAR*
		[DllImport("Kernel32.dll",EntryPoint="GetPrivateProfileSectionNames",CharSet=CharSet.Auto)]
		internal static extern  uint GetPrivateProfileSectionNames( 
			IntPtr lpszRetBuffer,
			uint cbBuffer,
			string fileName );		

		/// Return Type: BOOL->int
		///lpWriteSection: LPCTSTR->CHAR*
		///lpKeyName: LPCTSTR->CHAR*
		///lpString: LPCTSTR->CHAR*
		///lpFileName: LPCTSTR->CHAR*
		[DllImport("Kernel32.dll",EntryPoint="WritePrivateProfileString",CharSet=CharSet.Auto)]
		internal static extern  bool WritePrivateProfileString( 
			string section, 
			string keyName, 
			string strValue, 
			string fileName );

		/// Return Type: BOOL->int
		///lpWriteSection: LPCTSTR->CHAR*
		///lpKeyName: LPCTSTR->CHAR*
		///lpString: LPCTSTR->CHAR*
		///lpFileName: LPCTSTR->CHAR*
		[DllImport("Kernel32.dll",EntryPoint="WritePrivateProfileSection",CharSet=CharSet.Auto)]
		internal static extern  bool WritePrivateProfileSection( 
			string section, 
			string strValue, 
			string fileName );


		#endregion

		#region Constructor

		/// <summary>
		/// Initialize an instance for the active section and specified file.
		/// </summary>
		/// <param name="initSection">
		/// Active section name.
		/// </param>
		/// <param name="initFileName">
		/// Profile file path.
		/// </param>
		internal Profile( string initSection, string initFileName )
		{
			this.section = initSection;
			this.fileName = initFileName;
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <remarks>
		/// Both the section and file properties must be set before use.
		/// </remarks>
		internal Profile()
		{
			this.section = null;
			this.fileName = null;
		}
			
		#endregion

		#region Public Properties

		/// <summary>
		/// Active section name.
		/// </summary>
		internal string Section
		{
			get
			{
				return this.section;
			}
			set
			{
				this.section = value;
			}
		}

		/// <summary>
		/// Profile file path.
		/// </summary>
		internal string FileName
		{
			get
			{
				return this.fileName;
			}
			set
			{
				this.fileName = value;
			}
		}

		#endregion

		#region Inner Classes

		/// <summary>
		/// Key/value pair.
		/// </summary>
		internal class KeyValuePair
		{
			/// <summary>
			/// Key.
			/// </summary>
			internal string Key;

			/// <summary>
			/// Value.
			/// </summary>
			internal string Value;

			/// <summary>
			/// Initialize an instance for the given key and value.
			/// </summary>
			/// <param name="Key">
			/// Key.
			/// </param>
			/// <param name="Value">
			/// Value.
			/// </param>
			internal KeyValuePair( string Key, string Value )
			{
				this.Key = Key;
				this.Value = Value;
			}
		}

		#endregion

		#region Getting Data

		/// <summary>
		///	Gets the keys of the current section.
		/// </summary>
		/// <param name="KeyNames">
		/// KeyNames returns the key names of the current section of profile.
		/// </param>
		/// <returns>
		/// True if successful.
		/// </returns>
		internal bool GetKeyNames( out string[] KeyNames )
		{
			KeyNames = null;

			// The buffer is sized in characters times the platform character width, so the native
			// call gets a count of characters, not bytes.
			IntPtr pStrBuffer = Marshal.AllocHGlobal( SizeMultipleStrings * Marshal.SystemDefaultCharSize );
			// A null key name makes the call return every key in the section as null-separated
			// strings ending in a double null; readSize excludes the final terminator.
			uint readSize = GetPrivateProfileString(
				this.section,
				null,
				"",
				pStrBuffer,
				SizeMultipleStrings,
				this.fileName );
			// A zero return means an empty section, a missing section or a missing file; the three
			// cases are not told apart and KeyNames stays null.
			if( readSize > 0 )
				KeyNames = Marshal.PtrToStringAuto( pStrBuffer, (int) readSize-1 ).Split(new Char[] {'\0'});
			// The buffer is unmanaged memory and is freed by hand, so an exception thrown before
			// this line would leak it.
			Marshal.FreeHGlobal( pStrBuffer );

			return( readSize != 0 );
		}

		/// <summary>
		///	Gets the section names of the current profile.
		/// </summary>
		/// <param name="SectionNames">
		/// SectionNames returns the section names of the profile.
		/// </param>
		/// <returns>
		/// True if successful.
		/// </returns>
		internal bool GetSectionNames( out string[] SectionNames )
		{
			SectionNames = null;

			// This uses the same sizing and trailing-null trimming as GetKeyNames; an output
			// longer than the buffer comes back truncated.
			IntPtr pStrBuffer = Marshal.AllocHGlobal( SizeMultipleStrings * Marshal.SystemDefaultCharSize );
			uint readSize = GetPrivateProfileSectionNames( 
				pStrBuffer,
				SizeMultipleStrings,
				this.fileName );
			if( readSize > 0 )
				SectionNames = Marshal.PtrToStringAuto( pStrBuffer, (int) readSize-1 ).Split(new Char[] {'\0'});
			Marshal.FreeHGlobal( pStrBuffer );

			return( readSize != 0 );
		}
		
		/// <summary>
		///	Gets the key and values of the active section.
		/// </summary>
		/// <param name="KeyValuePairArray">
		/// KeyValuePairArray returns the key/value pairs of the active section of the profile.
		/// </param>
		/// <returns>
		/// True if successful.
		/// </returns>
		internal bool GetKeyValuePairs( out KeyValuePair[] KeyValuePairArray )
		{
			KeyValuePairArray = null;

			IntPtr pStrBuffer = Marshal.AllocHGlobal( SizeMultipleStrings * Marshal.SystemDefaultCharSize );
			// Each entry of the returned section has the form key=value and ends in a null, with
			// the whole list ending in a double null.
			uint readSize = GetPrivateProfileSection( 
				this.section,
				pStrBuffer,
				SizeMultipleStrings,
				this.fileName );
			if( readSize > 0 )
			{
				string[] KeyValueStringArray = Marshal.PtrToStringAuto( pStrBuffer, (int) readSize-1 ).Split(new Char[] {'\0'});
				KeyValuePairArray = new KeyValuePair[KeyValueStringArray.Length];
				for( int i = 0; i < KeyValueStringArray.Length; i++ )
				{
					// Splitting into at most two parts keeps any further '=' inside the value.
					// Example: "a=b=c" gives key "a" and value "b=c".
					string[] buffer = KeyValueStringArray[i].Split( KeyValueSeparator, 2 );
					// An entry with no '=' gives a one-element array and is read with an empty
					// value.
					KeyValuePairArray[i] = new KeyValuePair( buffer[0], buffer.Length > 1 ? buffer[1] : "" );
				}
			}
			Marshal.FreeHGlobal( pStrBuffer );

			return( readSize != 0 );
		}

		/// <summary>
		/// Gets a string value associated with a key of the active section.
		/// </summary>
		/// <param name="keyName">
		/// Key for which to retrieve the associated value.
		/// </param>
		/// <param name="valueDefault">
		/// Default value returned if the key isn't found.
		/// </param>
		/// <returns>
		/// The value associated with the key or valueDefault.
		/// </returns>
		internal string GetString(string keyName, string valueDefault)
		{
			// A single value holds at most 1024 characters including its terminator; longer values
			// come back truncated.
			IntPtr pStrBuffer = Marshal.AllocHGlobal( SizeSingleString * Marshal.SystemDefaultCharSize ); 
			string tmp = valueDefault;
			// If the key is missing, the native call copies valueDefault into the buffer. A zero
			// return is possible only for an empty value or an empty default, and in that case the
			// managed default is kept.
			if( GetPrivateProfileString( section, keyName, valueDefault, pStrBuffer, SizeSingleString, fileName ) != 0 )
				tmp = Marshal.PtrToStringAuto(pStrBuffer);
			Marshal.FreeHGlobal( pStrBuffer );
			return( tmp );
		}

		/// <summary>
		/// Gets an int value associated with a key of the active section.
		/// </summary>
		/// <param name="keyName">
		/// Key for which to retrieve the associated value.
		/// </param>
		/// <param name="valueDefault">
		/// Default value returned if the key isn't found.
		/// </param>
		/// <returns>
		/// The value associated with the key or valueDefault.
		/// </returns>
		internal int GetInt(string keyName, int valueDefault)
		{
			// The native call returns an unsigned value; this cast turns results above
			// int.MaxValue negative.
			return ( (int)GetPrivateProfileInt(section, keyName, valueDefault, fileName) );
		}

		/// <summary>
		/// Gets an uint value associated with a key of the active section.
		/// </summary>
		/// <param name="keyName">
		/// Key for which to retrieve the associated value.
		/// </param>
		/// <param name="valueDefault">
		/// Default value returned if the key isn't found.
		/// </param>
		/// <returns>
		/// The value associated with the key or valueDefault.
		/// </returns>
		internal uint GetUInt32( string keyName, uint valueDefault )
		{
			return( GetUInt32( keyName, valueDefault, 10 ) );
		}

		/// <summary>
		/// Gets an uint value associated with a key of the active section.
		/// </summary>
		/// <param name="keyName">
		/// Key for which to retrieve the associated value.
		/// </param>
		/// <param name="valueDefault">
		/// Default value returned if the key isn't found.
		/// </param>
		/// <param name="fromBase">
		/// The base of the number string.
		/// </param>
		/// <returns>
		/// The value associated with the key or valueDefault.
		/// </returns>
		/// <remarks>
		/// Note about fromBase:
		/// 2 - The string is a binary string, e.g. "10100110".
		/// 8 - The string is a octal string, e.g. "00003533"
		/// 10 - The string  is a decimal string, e.g. "13579"
		/// 16 - The string is a hexadecimal string, e.g. "00000BD7"
		/// </remarks>
		internal uint GetUInt32( string keyName, uint valueDefault, int fromBase )
		{
			uint tmp = valueDefault;
			// The default is passed to the native call in the requested base, so a missing key
			// parses back to the same default value.
			string sDefault = System.Convert.ToString( (long) valueDefault, fromBase );
			string sValue = GetString( keyName, sDefault );

			try
			{
				// An empty string keeps the default, because Convert.ToUInt32 would throw on it.
				if ( sValue.Length > 0 )
					tmp = System.Convert.ToUInt32( sValue, fromBase );
			}
			catch ( System.FormatException )
			{
				tmp = valueDefault;
			}
			catch ( System.OverflowException )
			{
				tmp = valueDefault;
			}
			return( tmp );
		}

		/// <summary>
		/// A null default makes a missing or empty key return false with result 0 instead of
		/// inventing a value.
		/// </summary>
		internal bool GetUInt32( string keyName, uint? valueDefault, System.Globalization.NumberStyles numberStyles, 
			System.IFormatProvider provider, out uint result )
		{
			result = 0;
			string sDefault;
			if( valueDefault != null )
				sDefault = valueDefault.Value.ToString();
			else
				sDefault = "";
			string sValue = GetString( keyName, sDefault );

			// A present, non-empty value is parsed with the caller's styles and provider; if
			// parsing fails the method returns false and does not fall back to the default.
			if( sValue.Length > 0 )
				return( System.UInt32.TryParse( sValue, numberStyles, provider, out result ) );
			if( valueDefault != null )
			{
				result = (uint) valueDefault;
				return( true );
			}
			return( false );
		}

		#endregion

		#region Writing Data

		/// <summary>
		/// Write key/value pairs to active section.
		/// </summary>
		/// <param name="KeyValuePairArray">
		/// Array of key/value pairs to write.
		/// </param>
		/// <returns>
		/// True if successful.
		/// </returns>
		internal bool WriteKeyValuePairs( KeyValuePair[] KeyValuePairArray )
		{
			// The section is built as key=value entries, each ending in '\0'. The marshaller
			// appends the final terminator that forms the double null.
			string str = "";
			// A null array throws here. An empty array writes an empty string, which replaces the
			// section with no keys.
			for( int i=0; i<KeyValuePairArray.Length; i++ )
			{
				str += KeyValuePairArray[i].Key;
				str += KeyValueSeparator[0].ToString();
				str += KeyValuePairArray[i].Value;
				str += "\0";
			}
			// This replaces every existing key in the section rather than merging with it.
			return( WritePrivateProfileSection( this.section, str, this.fileName ) );
		}

		/// <summary>
		/// Writes a string value associated with a key of the active section.  If no
		/// value is specified the key is deleted from the section.
		/// </summary>
		/// <param name="keyName">
		/// Key for which to write an associated value.
		/// </param>
		/// <param name="Value">
		/// Value associated with the key.
		/// </param>
		/// <returns>
		/// True if successful.
		/// </returns>
		internal bool WriteString(string keyName, string Value)
		{
			// Passing a null Value deletes keyName. A null keyName deletes the whole section, as
			// WritePrivateProfileString does.
			return( WritePrivateProfileString( section, keyName, Value, fileName ) );
		}

		/// <summary>
		/// Writes an int value associated with a key of the active section.  If no
		/// value is specified the key is deleted from the section.
		/// </summary>
		/// <param name="keyName">
		/// Key for which to write an associated value.
		/// </param>
		/// <param name="Value">
		/// Value associated with the key.
		/// </param>
		/// <returns>
		/// True if successful.
		/// </returns>
		internal bool WriteInt(string keyName, int Value)
		{
			try
			{
				string tmp = System.Convert.ToString(Value);
				return( WriteString( keyName, tmp ) );
			}
			catch ( System.Exception )
			{
				return( false );
			}
		}

		/// <summary>
		/// Writes an uint32 value associated with a key of the active section.  If no
		/// value is specified the key is deleted from the section.
		/// </summary>
		/// <param name="keyName">
		/// Key for which to write an associated value.
		/// </param>
		/// <param name="Value">
		/// Value associated with the key.
		/// </param>
		/// <param name="toBase">
		/// The base of the number to save to the profile.
		/// </param>
		/// <returns>
		/// True if successful.
		/// </returns>
		internal bool WriteUInt32( string keyName, uint Value, int toBase )
		{
			try
			{
				// Widening to long keeps values above int.MaxValue positive in non-decimal bases.
				// Convert.ToString accepts only bases 2, 8, 10 and 16; any other base throws, and
				// the method returns false.
				string tmp = System.Convert.ToString((long) Value, toBase);
				return( WriteString( keyName, tmp ) );
			}
			catch ( System.Exception )
			{
				return( false );
			}
		}

		#endregion

		#region Private Data

		/// <summary>
		/// Separation character used when reading/writing key/value pairs.
		/// </summary>
		private static char[] KeyValueSeparator = {'='};

		/// <summary>
		/// String buffer size used for accessing a single string.
		/// </summary>
		private const int SizeSingleString = 1024;

		/// <summary>
		/// String buffer size used for accessing multiple strings such as
		/// section and key names.
		/// </summary>
		private const int SizeMultipleStrings = 32767;

		/// <summary>
		/// Active section name.
		/// </summary>
		protected string section;

		/// <summary>
		/// Profile file path.
		/// </summary>
		protected string fileName;

		#endregion
	}
}
