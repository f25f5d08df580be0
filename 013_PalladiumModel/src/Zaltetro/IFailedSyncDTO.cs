/*
 * Read-only contract exposing four strings: a type, a name, a description and an error message.
 */
using System;

namespace Palladium.Model.Zaltetro
{
    public interface IFailedSyncDTO
    {
        string Type { get; }
        string Name { get; }
        string Description { get; }
        string ErrorMessage { get; }
    }
}
