namespace Palladium.Entities
{
    /// <summary>
    /// One notice of the eTIMS notice list reply (KenyaGetNoticListResponseEntity). Nothing in the
    /// program reads its fields, so it declares none.
    /// </summary>
    public class NoticeList
    {
    }
}
