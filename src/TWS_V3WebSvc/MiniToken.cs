/*
 * Pairs a token guid with the guid of the user it belongs to, as a plain two-field holder.
 */
using System;

namespace TWS_V3WebSvc
{
    public class MiniToken
    {
        #region Private fields

        private string _guid;
        private string _userGuid;

        #endregion
        #region Public Properties

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string UserGuid
        {
            get { return _userGuid; }
            set { _userGuid = value; }
        }

        #endregion
        #region Constructors

        /// <summary>
        /// Leaves both guids null; the second constructor sets both at once without any check.
        /// </summary>
        public MiniToken()
        {
        }

        public MiniToken(string guid, string userGuid)
        {
            Guid = guid;
            UserGuid = userGuid;
        }

        #endregion
    } 
}
