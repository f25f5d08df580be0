/*
 * Declares local copies of a few Excel COM types: the sheet and workbook collections, a workbook,
 * and two save enums. They carry the same GUIDs and type identifiers as Excel's interop library,
 * so .NET type equivalence lets them stand in for those types at run time. Each member is bound to
 * an Excel dispatch ID, and its marshalling attributes describe how arguments cross into COM:
 * object parameters go as VARIANTs, and several methods receive a locale ID after their own
 * arguments. Only the members declared here can be called through these interfaces.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [TypeIdentifier]
    [Guid("000208D7-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Sheets : IEnumerable
    {
        [DispId(118)]
        int Count { [DispId(118), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Dispatch ID -4 is the standard COM new-enum ID; the custom marshaler turns the
        /// IEnumVARIANT Excel returns into an IEnumerator, which is what lets foreach walk the
        /// sheets.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Dispatch ID 0 is the COM default member, exposed in C# as an indexer named _Default; the
        /// index is passed as a VARIANT and the sheet comes back as an IDispatch object, so callers
        /// have to cast it.
        /// </summary>
        [DispId(0)]
        [IndexerName("_Default")]
        object this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }

    [TypeIdentifier]
    [Guid("000208DB-0000-0000-C000-000000000046")]
    [ComImport]
    [DefaultMember("_Default")]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// LCIDConversion(1) places the locale ID at position 1 of the unmanaged call, right after
        /// the single Template argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(181)]
        [LCIDConversion(1)]
        Microsoft.Office.Interop.Excel.Workbook Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Template);

        /// <summary>
        /// With 15 managed parameters, LCIDConversion(15) puts the locale ID after the last one;
        /// every argument except Filename is optional, and omitted object arguments reach Excel as
        /// missing values.
        /// </summary>
        [LCIDConversion(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1923)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Excel.Workbook Open([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object UpdateLinks, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Origin, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Delimiter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Editable, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Notify, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Converter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Local, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CorruptLoad);
    }



    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSaveAction")]
    public enum XlSaveAction
    {
        /// <summary>
        /// The numbers are explicit and listed out of numeric order; they are the values handed to
        /// Excel, so changing them changes what Excel receives.
        /// </summary>
        xlDoNotSaveChanges = 2,
        xlSaveChanges = 1,
    }


    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSaveAsAccessMode")]
    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3,
        xlNoChange = 1,
        xlShared = 2,
    }

    [TypeIdentifier]
    [Guid("000208DA-0000-0000-C000-000000000046")]
    [ComImport]
    public interface _Workbook
    {

        /// <summary>
        /// LCIDConversion(3) adds the locale ID after the three optional arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(277)]
        [LCIDConversion(3)]
        void Close([In][Optional][MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);


        [DispId(485)]
        Microsoft.Office.Interop.Excel.Sheets Sheets { [DispId(485)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }



        /// <summary>
        /// AccessMode is the only typed parameter, so when it is omitted it defaults to xlNoChange
        /// (1) rather than a missing value; LCIDConversion(12) puts the locale ID after all twelve
        /// arguments.
        /// </summary>
        [DispId(1925)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(12)]
        void SaveAs([In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object FileFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password,
                    [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In][Optional][DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Local);

    }
}
