namespace Palladium.Common.Enums
{
    /// <summary>
    /// Workflow state of a POS drawer session (tblPOSDr1.intStatus); 3 is a closed drawer.
    /// </summary>
    public enum WorkflowStatusEnum
    {
        ecsIsOpen = 1,
        ecsReadyToPost = 2
    }
}
