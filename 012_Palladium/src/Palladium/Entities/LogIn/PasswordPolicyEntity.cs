/*
 * Holds one password policy: length bounds, minimum counts of uppercase letters, digits and
 * special characters, password age and session timeout intervals, inactive and applied flags,
 * audit dates with the modifying user, and an email-on-login flag. No check is made here that
 * MinLength is at most MaxLength, and the units of the intervals are not stated.
 */
using System;

namespace Palladium.Entities.LogIn
{
   public class PasswordPolicyEntity:BaseEntity
    {
        public int Id { get; set; }
        public string PolicyName { get; set; }
        public int MinLength { get; set; }
        public int MaxLength { get; set; }
        public int NoOfUppercaseLetters { get; set; }
        public int NoOfDigits { get; set; }
        public int NoOfSpecialLetters { get; set; }
        public int PasswordAgeInterval { get; set; }
        public int SessionTimeOutInterval { get; set; }
        public bool IsInactive { get; set; }
        public bool IsApplied { get; set; }
        public DateTime DateAdded { get; set; }
        public DateTime DateUpdated { get; set; }
        public string ModifiedBy { get; set; }

        public bool IsSendEmailOnLogin { get; set; }
       
    }
}
