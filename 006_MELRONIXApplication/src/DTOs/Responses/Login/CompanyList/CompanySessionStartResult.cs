/*
 * Returns a session Guid and whether that session was newly created.
 */
using System;

namespace MELRONIX.Application.DTOs.Responses.Login.CompanyList
{
    public sealed class CompanySessionStartResult
    {
        public Guid SessionId { get; set; }
        public bool Created { get; set; }
    }
}
