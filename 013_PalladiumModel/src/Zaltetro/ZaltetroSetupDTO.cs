/*
 * Small shapes for a client secret, a country id with its value, and an access token.
 */
namespace Palladium.Model.Zaltetro
{
    public class AuthDto
    {
        public string ClientSecret { get; set; }
    }

    public class CountriesDto
    {
        public int Id { get; set; }

        public string Value { get; set; }
    }

    public class TokenDto
    {
        public string accessToken { get; set; }
    }
}
