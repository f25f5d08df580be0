/*
 * Carries data for one journal entry awaiting approval, with no behaviour of its own beyond what
 * BaseEntity supplies.
 */
using System;

namespace Palladium.Entities
{
public class JournalEntryDocApprovalPendingEntity : BaseEntity
{
	public JournalEntryDocApprovalPendingEntity ()
	{
	}
	
	public string JENo { get; set; }
	/// <summary>
	/// Nullable, so an entry may lack this date, whereas DateCreated defaults to DateTime.MinValue
	/// when unset.
	/// </summary>
	public DateTime? LastProcDate { get; set; }
	public string Comment { get; set; }
	public string Currency { get; set; }
    public bool Posted { get; set; }
    public string UserName { get; set; }
    public DateTime DateCreated { get; set; }
}
}
