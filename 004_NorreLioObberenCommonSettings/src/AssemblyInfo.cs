//the tests build tax codes from rows, as clTaxCodes does from the database
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Palladium.Tests")]
