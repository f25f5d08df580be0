using System.Runtime.InteropServices;

namespace ADODB
{
    /// <summary>
    /// The Recordset that the Pastel import creates through COM, declared under its default
    /// interface _Recordset (ADODB.cs). COM does not run under Mono, so the import's "ADODB"
    /// source fails there and answers the import's error.
    /// </summary>
    [ComImport]
    [Guid("00000556-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    public interface Recordset : _Recordset
    {
    }
}
