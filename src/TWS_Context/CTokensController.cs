using System;
using System.Linq;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// Tokens of the users: a token names its user in the calls that follow
    /// </summary>
    public class CTokensController
    {
        #region Properties

        /// <summary>
        /// How long a token stays valid after its delivery
        /// </summary>
        public static readonly TimeSpan Validity = TimeSpan.FromHours(24);

        /// <summary>
        /// The administrator's token, made once for the installation and kept as its parameter AdminToken
        /// </summary>
        public string ADMIN_TOKEN
        {
            get
            {
                var token = CContext.Controllers.Parameters.GetValue("AdminToken", null);
                // The first read creates and stores the token, and later reads return the stored
                // one.
                if (token == null)
                {
                    token = Guid.NewGuid().ToString().ToLower();
                    CContext.Controllers.Parameters.SetValueForInstall("AdminToken", token);
                }
                return token;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A new token for the user of that username and password (the password is not checked for a name
        /// that the web server already authenticated)
        /// </summary>
        public CToken GetMyToken(string username, string password, bool isAuthenticated)
        {
            // A null username never matches, so a contact without a username cannot get a token.
            // isAuthenticated skips the password comparison.
            var user = CContext.Database.Queryable<CContact>()
                .FirstOrDefault(c => c.Username != null && c.Username == username && (isAuthenticated || c.Password == password));
            if (user == null)
            {
                throw new UnauthorizedAccessException("TWS : Authentication : wrong username or password for " + username);
            }
            // DeliveryTime is local time, the same clock GetUserGuidByToken measures validity
            // against. Result blocks until the save completes.
            return CContext.Database.Save(new CToken { UserGuid = user.Guid, DeliveryTime = DateTime.Now }).Result;
        }

        /// <summary>
        /// The guid of the token's user, null for an unknown token (or, when its validity is checked, an expired one)
        /// </summary>
        public string GetUserGuidByToken(string guidToken, bool checkValidity)
        {
            // The comparison is strict, so a token delivered exactly 24 hours ago is already
            // expired. An unknown token gives null.
            return CContext.Database.Queryable<CToken>().Where(t => t.Guid == guidToken && (!checkValidity || DateTime.Now - t.DeliveryTime < Validity)).Select(t => t.UserGuid).FirstOrDefault();
        }

        #endregion
    }
}
