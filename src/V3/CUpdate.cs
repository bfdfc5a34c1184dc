/*
 * Plain data holder derived from CDatabaseEmbedded for one update: its category, GUID, parameter,
 * time and a descriptive text. Each property reads or writes its own field with no checks.
 */
namespace V3
{
    using System;
    using TWS_Constants;

    public class CUpdate : CDatabaseEmbedded
    {
        private string _category;
        private string _guid;
        private string _parameter;
        /// <summary>
        /// Backs AtWhatTime and holds DateTime.MinValue until a time is set.
        /// </summary>
        private System.DateTime _when;
        private string _what;

        public CUpdate()
        {
        }

        public string Category
        {
            get
            {
                return this._category;
            }
            set
            {
                this._category = value;
            }
        }

        public string Guid
        {
            get
            {
                return this._guid;
            }
            set
            {
                this._guid = value;
            }
        }

        public string Parameter
        {
            get
            {
                return this._parameter;
            }
            set
            {
                this._parameter = value;
            }
        }

        /// <summary>
        /// Exposed under a different name than its field _when, so a search for one will not find
        /// the other.
        /// </summary>
        public System.DateTime AtWhatTime
        {
            get
            {
                return this._when;
            }
            set
            {
                this._when = value;
            }
        }

        public string What
        {
            get
            {
                return this._what;
            }
            set
            {
                this._what = value;
            }
        }
    }
}
