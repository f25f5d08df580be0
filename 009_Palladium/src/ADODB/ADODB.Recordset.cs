using System.Runtime.InteropServices;

namespace ADODB
{
    /// <summary>
    /// The ADO declarations that ADODB.cs and the Pervasive import name beside it: the Recordset
    /// interface (under its default interface _Recordset) and the Fields and _ADO interfaces it
    /// builds on. No member of Fields or _ADO is called. COM does not run under Mono, so the
    /// import's "ADODB" source fails there and answers the import's error.
    /// </summary>
    [ComImport]
    [Guid("00000556-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    public interface Recordset : _Recordset
    {
    }

    [ComImport]
    [Guid("00000564-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    public interface Fields
    {
    }

    [ComImport]
    [Guid("00000534-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    public interface _ADO
    {
    }
}
