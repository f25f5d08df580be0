/*
 * Two enums of named upgrade states; both include Current, ExistingSchemaRecognized and Failed,
 * and differ in their remaining members.
 */
namespace MELRONIX.Domain.Models.Login.DataUpgrade
{
	public enum DatabaseUpgradeState
	{
		Current,
		Confirm,
		ExistingSchemaRecognized,
		Failed,
		Skipped
	}

	public enum PostRestoreDatabaseUpgradeState
	{
		Current,
		UpgradeRequired,
		ExistingSchemaRecognized,
		Failed,
		StartUpgrade
	}
}
