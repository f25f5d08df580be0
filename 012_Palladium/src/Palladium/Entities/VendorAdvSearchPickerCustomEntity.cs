/*
 * One vendor row for a search picker: name, description, email, contact, address, phone numbers,
 * currency, country, terms, tender type and twelve text fields. Each row carries TotalRows and
 * TotalPages itself, so those values repeat on every row. IsEmailAvailable and IsPhoneAvailable
 * are stored flags and are not computed from VendorEmail or the phone fields.
 */
namespace Palladium.Entities
{
   public class VendorAdvSearchPickerCustomEntity : BaseEntity
    {
        public string VendorName { get; set; }

        public string VendorDescription { get; set; }

        public string VendorEmail { get; set; }

        public string Contact { get; set; }

        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Postal { get; set; }


        public string Phone { get; set; }

        public string CellPhone { get; set; }

        public string Fax { get; set; }

        public string Currency { get; set; }

        public string Country { get; set; }

        public string Term { get; set; }

        public string TenderType { get; set; }


        public string Field1 { get; set; }

        public string Field2 { get; set; }

        public string Field3 { get; set; }

        public string Field4 { get; set; }

        public string Field5 { get; set; }

        public string Field6 { get; set; }

        public string Field7 { get; set; }

        public string Field8 { get; set; }

        public string Field9 { get; set; }

        public string Field10 { get; set; }

        public string Field11 { get; set; }

        public string Field12 { get; set; }


        public int TotalRows { get; set; }


        public int TotalPages { get; set; }




        public bool IsEmailAvailable { get; set; }


        public bool IsPhoneAvailable { get; set; }



    }
}
