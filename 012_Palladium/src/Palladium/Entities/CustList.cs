namespace Palladium.Entities
{
    /// <summary>
    /// One customer of the eTIMS customer PIN reply (KenyaGetCustomerPinResponseEntity). Nothing in
    /// the program reads its fields, so it declares none.
    /// </summary>
    public class CustList
    {
    }
}
