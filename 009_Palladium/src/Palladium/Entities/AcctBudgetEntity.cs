namespace Palladium.Entities
{
    /// <summary>
    /// One account's budget: the GL number and its twelve period amounts (tblAcctBudget without the dec prefix).
    /// </summary>
    public class AcctBudgetEntity
    {
        public string GLNumber { get; set; }
        public decimal Period1 { get; set; }
        public decimal Period2 { get; set; }
        public decimal Period3 { get; set; }
        public decimal Period4 { get; set; }
        public decimal Period5 { get; set; }
        public decimal Period6 { get; set; }
        public decimal Period7 { get; set; }
        public decimal Period8 { get; set; }
        public decimal Period9 { get; set; }
        public decimal Period10 { get; set; }
        public decimal Period11 { get; set; }
        public decimal Period12 { get; set; }
    }
}
