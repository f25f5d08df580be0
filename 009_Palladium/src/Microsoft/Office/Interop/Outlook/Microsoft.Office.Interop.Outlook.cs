/*
 * Declares local COM definitions for Outlook's namespace logon call and for three enums of item
 * types, body formats and importance levels. Each enum carries the Outlook type library's
 * identifier.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    [TypeIdentifier]
    [Guid("00063002-0000-0000-C000-000000000046")]
    [ComImport]
    public interface _NameSpace
    {
        /// <summary>
        /// All four arguments are optional VARIANTs, so a caller can pass only the ones it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8453)]
        void Logon([In][MarshalAs(UnmanagedType.Struct)][Optional] object Profile, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Password, [In][MarshalAs(UnmanagedType.Struct)][Optional] object ShowDialog, [In][MarshalAs(UnmanagedType.Struct)][Optional] object NewSession);
    }

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlItemType")]
    public enum OlItemType
    {
        olMailItem,
        olAppointmentItem,
        olContactItem,
        olTaskItem,
        olJournalItem,
        olNoteItem,
        olPostItem,
        olDistributionListItem,
        /// <summary>
        /// Values run 0 to 7 by position up to olDistributionListItem, then jump to 11, so
        /// olMobileItemMMS is 12.
        /// </summary>
        olMobileItemSMS = 11,
        olMobileItemMMS,
    }

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlBodyFormat")]
    public enum OlBodyFormat
    {
        /// <summary>
        /// Implicit numbering gives 0 to 3 here and 0 to 2 in OlImportance, so olFormatHTML is 2
        /// and olImportanceNormal is 1.
        /// </summary>
        olFormatUnspecified,
        olFormatPlain,
        olFormatHTML,
        olFormatRichText,
    }

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlImportance")]
    public enum OlImportance
    {
        olImportanceLow,
        olImportanceNormal,
        olImportanceHigh,
    }
}
