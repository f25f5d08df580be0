/*
 * Declares local COM definitions for part of the ADO recordset interface. Each is tagged with the
 * library's GUID and a TypeIdentifier, so the runtime can treat it as the same type as one
 * declared elsewhere under that identity. The three enums hold the numeric cursor and lock
 * settings that _Recordset.Open and CursorLocation take. The chain from Recordset15 up to
 * _Recordset redeclares the default Fields property at each level.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ADODB
{
    /// <summary>
    /// These numbers cross COM unchanged, so they must keep the library's values. adUseClientBatch
    /// shares 3 with adUseClient, so turning 3 back into a name cannot tell the two apart.
    /// </summary>
    [Guid("0000052F-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier("ef53050b-882e-4776-b643-eda472e8e3f2", "ADODB.CursorLocationEnum")]
    public enum CursorLocationEnum
    {
        adUseNone = 1,
        adUseServer = 2,
        adUseClient = 3,
        adUseClientBatch = 3,
    }

    [Guid("0000051B-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier("ef53050b-882e-4776-b643-eda472e8e3f2", "ADODB.CursorTypeEnum")]
    public enum CursorTypeEnum
    {
        /// <summary>
        /// -1 is the value Open receives when the caller passes no cursor type.
        /// </summary>
        adOpenUnspecified = -1,
        adOpenForwardOnly = 0,
        adOpenKeyset = 1,
        adOpenDynamic = 2,
        adOpenStatic = 3,
    }

    [Guid("0000051D-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier("ef53050b-882e-4776-b643-eda472e8e3f2", "ADODB.LockTypeEnum")]
    public enum LockTypeEnum
    {
        adLockUnspecified = -1,
        adLockReadOnly = 1,
        adLockPessimistic = 2,
        adLockOptimistic = 3,
        adLockBatchOptimistic = 4,
    }

    [Guid("00000556-0000-0010-8000-00AA006D2EA4")]
    [DefaultMember("Fields")]
    [TypeIdentifier]
    [ComImport]
    public interface _Recordset : Recordset21
    {
        /// <summary>
        /// DispId 0 makes Fields the default member, matching DefaultMember. The result passes
        /// through the named custom marshaler rather than plain interface marshalling.
        /// </summary>
        [DispId(0)]
        new Fields Fields { [MethodImpl(MethodImplOptions.InternalCall)][DispId(0)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "ADODB.FieldsToInternalFieldsMarshaler")] get; }

        /// <summary>
        /// Source and ActiveConnection are optional VARIANTs, so callers may leave them out.
        /// CursorType, LockType and Options default to -1, the unspecified values declared above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][DispId(1022)]
        void Open([In][MarshalAs(UnmanagedType.Struct)][Optional] object Source, [In][MarshalAs(UnmanagedType.Struct)][Optional] object ActiveConnection, [In] CursorTypeEnum CursorType = CursorTypeEnum.adOpenUnspecified, [In] LockTypeEnum LockType = LockTypeEnum.adLockUnspecified, [In] int Options = -1);

        [DispId(1051)]
        CursorLocationEnum CursorLocation { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1051)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(1051)][param: In] set; }
    }

    [ComImport]
    [DefaultMember("Fields")]
    [TypeIdentifier]
    [Guid("00000555-0000-0010-8000-00AA006D2EA4")]
    public interface Recordset21 : Recordset20
    {
        [DispId(0)]
        new Fields Fields { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "ADODB.FieldsToInternalFieldsMarshaler")] get; }
    }

    [Guid("0000054F-0000-0010-8000-00AA006D2EA4")]
    [DefaultMember("Fields")]
    [TypeIdentifier]
    [ComImport]
    public interface Recordset20 : Recordset15
    {
        [DispId(0)]
        new Fields Fields { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "ADODB.FieldsToInternalFieldsMarshaler")] get; }
    }

    [ComImport]
    [Guid("0000050E-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    [DefaultMember("Fields")]
    public interface Recordset15 : _ADO
    {
        [DispId(0)]
        Fields Fields { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "ADODB.FieldsToInternalFieldsMarshaler")] get; }
    }
}
