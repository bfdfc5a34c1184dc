/*
 * Holds one instance of each controller, created along with the CControllers object that
 * CContext.Init builds. Every caller going through CContext.Controllers therefore shares the same
 * instances. This matters most for the authorizations controller, whose cache lives in that single
 * instance.
 */
namespace TWS_Context
{
    /// <summary>
    /// The controllers of the TWS context
    /// </summary>
    public class CControllers
    {
        #region Members

        private readonly CTokensController _tokens = new CTokensController();
        private readonly CParametersController _parameters = new CParametersController();
        private readonly CContactsController _contacts = new CContactsController();
        private readonly CContactsListsController _contactsLists = new CContactsListsController();
        /// <summary>
        /// RemoveAuthorizations clears this controller's cache. Any other write of CAuthorization
        /// rows leaves the cached list unchanged until ClearAuthorizationsCache runs.
        /// </summary>
        private readonly CAuthorizationsController _authorizations = new CAuthorizationsController();
        private readonly CAdminController _admin = new CAdminController();
        private readonly CDialingPlanController _dialingPlan = new CDialingPlanController();

        #endregion

        #region Properties

        public CTokensController Tokens
        {
            get { return _tokens; }
        }

        public CParametersController Parameters
        {
            get { return _parameters; }
        }

        public CContactsController Contacts
        {
            get { return _contacts; }
        }

        public CContactsListsController ContactsLists
        {
            get { return _contactsLists; }
        }

        public CAuthorizationsController Authorizations
        {
            get { return _authorizations; }
        }

        public CAdminController Admin
        {
            get { return _admin; }
        }

        public CDialingPlanController DialingPlan
        {
            get { return _dialingPlan; }
        }

        #endregion
    }
}
