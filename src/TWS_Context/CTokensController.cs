using System;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// Tokens of the users
    /// </summary>
    public class CTokensController
    {
        public string ADMIN_TOKEN
        {
            get { throw new NotImplementedException(); }
        }

        public CToken GetMyToken(string username, string password, bool isAuthenticated)
        {
            throw new NotImplementedException();
        }

        public string GetUserGuidByToken(string guidToken, bool checkValidity)
        {
            throw new NotImplementedException();
        }
    }
}
