/*
 * Maps tblInvSubCat rows as four plain properties: category, description, parent category and
 * row-update time, with no length or required limits.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblInvSubCat")]
    public partial class tblInvSubCat
    {
        public string strCategory { get; set; }
        public string strdesc { get; set; }
        public string strParentCategory { get; set; }
        public System.DateTime dteRowUpdated { get; set; }
    }
}
