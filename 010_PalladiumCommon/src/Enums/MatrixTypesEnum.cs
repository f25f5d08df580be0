namespace Palladium.Common.Enums
{
    /// <summary>
    /// Matrix is zero and therefore the default.
    /// </summary>
    public enum MatrixTypesEnum
    {
        Matrix,

        Inclusions,

        Exclusions
    }
}
