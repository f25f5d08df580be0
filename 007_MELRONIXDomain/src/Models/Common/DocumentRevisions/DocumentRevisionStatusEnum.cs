/*
 * Change state of an entry across document revisions; NoChange is 0 and is the default.
 */
namespace MELRONIX.Domain.Models.Common.DocumentRevisions
{
    public enum DocumentRevisionStatusEnum
    {
        NoChange,
        Added,
        Deleted,
        Modified
    }
}
