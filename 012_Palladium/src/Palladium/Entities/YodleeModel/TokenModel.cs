/*
 * Wraps a single token holding an access token string, its issue time and an int lifetime.
 */
using System;

namespace Palladium.Entities.YodleeModel
{
    public class TokenModel
    {
        #region Declaration

        #endregion Declaration

        #region Property

        public Token token { get; set; }

        #endregion Property

    }

    public class Token
    {
        #region Declaration

        #endregion Declaration

        #region Property

        public string accessToken { get; set; }

        public DateTime issuedAt { get; set; }

        /// <summary>
        /// Nothing here combines issuedAt and expiresIn into an expiry time.
        /// </summary>
        public int expiresIn { get; set; }

        #endregion Property

    }
}
