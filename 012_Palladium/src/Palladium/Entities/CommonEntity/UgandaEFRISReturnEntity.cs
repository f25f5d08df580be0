namespace Palladium.Entities.CommonEntity
{
    /// <summary>
    /// Outcome of an upload; ErrorMessage is only meaningful when IsSuccess is false.
    /// </summary>
    public class UgandaEFRISReturnEntity
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
    }
}
