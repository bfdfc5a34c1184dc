/*
 * Carries the success flag and error message answered by V4 operations, with a generic subclass
 * that adds the object produced.
 */
namespace TWS_Database
{
    /// <summary>
    /// Result of a V4 operation
    /// </summary>
    public class CResult
    {
        #region Members

        private bool _ok;
        private string _errorMessage;

        #endregion

        #region Properties

        public bool Ok
        {
            get { return _ok; }
            set { _ok = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        #endregion

        #region Constructors

        public CResult()
        {
            // The parameterless form means success.
            _ok = true;
        }

        public CResult(string errorMessage)
        {
            // Giving a message means failure.
            _ok = false;
            _errorMessage = errorMessage;
        }

        #endregion
    }

    /// <summary>
    /// Result of a V4 operation, with the object it gives
    /// </summary>
    public class CResult<T> : CResult
    {
        #region Members

        private T _result;

        #endregion

        #region Properties

        public T Result
        {
            get { return _result; }
            set { _result = value; }
        }

        #endregion

        #region Constructors

        public CResult()
        {
        }

        public CResult(T result)
        {
            // The base parameterless constructor runs first and sets Ok to true, so the result
            // that CDatabase.Save answers is a success.
            _result = result;
        }

        #endregion
    }
}
