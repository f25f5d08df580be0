/*
 * Maps rows holding a category, its description, parent subcategory and parent category, and a row
 * update time. Its string columns carry no length or required limits.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvGroupSubCat")]
    public class tblInvGroupSubCat
    {
        public string strCategory { get; set; }
        public string strdesc { get; set; }
        public string strParentSubCategory { get; set; }
        public string strParentCategory { get; set; }
        public DateTime dteRowUpdated { get; set; }
    }
}
