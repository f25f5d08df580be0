namespace Palladium.Entities.CommonEntity
{
    /// <summary>
    /// Payload of a sales submission reply (ZambiaSalesResponseEntity.data). Nothing in the program
    /// reads its fields, so it declares none.
    /// </summary>
    public class SalesData
    {
    }
}
