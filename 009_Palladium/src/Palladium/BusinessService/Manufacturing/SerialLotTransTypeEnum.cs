namespace Palladium.BusinessService.Manufacturing
{
    /// <summary>
    /// Serial and lot tracking types of the manufacturing job reversal; the value follows the
    /// last tracking type of SerialNumberTypesEnum (InvManufactureAssembled = 12).
    /// </summary>
    public enum SerialLotTransTypeEnum
    {
        astInvShiftReversed = 13
    }
}
