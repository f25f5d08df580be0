/*
 * Holds totals per document under an integer key: the customer or vendor code and name, header tax
 * and total, line count and summed line amounts, all as decimals.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Model
{
    public class tblDocuments
    {
        [Key]
        public int strInvDocID { get; set; }
        public DateTime dteSystemDate { get; set; }
        public string CustVendCode { get; set; }
        public string CustVendName { get; set; }
        public decimal DocumentTotal { get; set; }
        public decimal Header_Tax { get; set; }
        public decimal Header_Total { get; set; }
        public decimal No_Of_Lines { get; set; }
        public decimal All_Lines_Total_Tax { get; set; }

        public decimal SummedLineTotal { get; set; }
    }




}
