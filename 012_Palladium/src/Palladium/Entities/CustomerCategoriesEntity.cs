/*
 * Holds a customer category with its description, Inactive and IsHP flags, and nullable decimals
 * in which null stays distinct from zero. It also has two code strings and an OldName kept apart
 * from CustCategory.
 */
namespace Palladium.Entities
{
    public class CustomerCategoriesEntity : BaseEntity
    {
        public string CustCategory { get; set; }

        public string Description { get; set; }

        public bool Inactive { get; set; }

        public bool IsHP { get; set; }

        public decimal? ISDefDep { get; set; }

        public decimal? ISDefIns { get; set; }

        public decimal? ISDefFinChrge { get; set; }

        public string InstallSaleFC { get; set; }

        public string InstallSaleTaxCode { get; set; }

        public decimal? ArrPenalty { get; set; }

        public string OldName { get; set; }
    }
}
