/*
 * Declares a COM interface for a Windows Script Host shortcut object. It exposes the shortcut's
 * full name and its target path and working directory as BSTR strings, plus a Save call.
 */
namespace IWshRuntimeLibrary {

    /// <summary>
    /// TypeIdentifier with ComImport and the GUID lets the runtime treat this local declaration as
    /// the same type as the COM interface with that GUID, so a shortcut object from the scripting
    /// host can be cast to it; DefaultMember names FullName, whose dispatch ID 0 is the COM default
    /// member.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [System.Reflection.DefaultMemberAttribute("FullName")]
    public interface IWshShortcut {
        /// <summary>
        /// FullName has only a getter, so it can be read but not assigned through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string FullName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The same dispatch ID is repeated on the property and on each accessor, so late-bound and
        /// direct calls reach the same member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1005)]
        string TargetPath {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1005)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter marshals the managed string in as a BSTR; like WorkingDirectory, the new
            // value is written to disk only when Save is called.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1005)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// WorkingDirectory follows the same getter and setter pattern as TargetPath.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1007)]
        string WorkingDirectory {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1007)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1007)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Save takes no arguments and writes out the values set through the setters above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2001)]
        void Save();
    }
}
