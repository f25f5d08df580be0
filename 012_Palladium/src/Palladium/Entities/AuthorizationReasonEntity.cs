/*
 * Holds an authorization reason row: a long ID, a code, a description and an Inactive flag, all
 * plain auto-properties with no change notification.
 */
using System;
using Newtonsoft.Json;

namespace Palladium.Entities
{
    public class AuthorizationReasonEntity : BaseEntity
    {
        public AuthorizationReasonEntity()
        {
        }

        public long ID { get; set; }
     
        public string AuthReasonCode { get; set; }
       
        public string AuthReasonDesc { get; set; }
     
        public Boolean Inactive { get; set; }
    }
}
