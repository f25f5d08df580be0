// Lets Palladium.Tests reach the internal members, so the tests can build tax codes from rows as clTaxCodes does from the database.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Palladium.Tests")]
