/*
 * Data holder derived from CDatabaseEmbedded: a GUID plus twenty integer slots, APP01 to APP20.
 * Each slot passes straight through to its own field with no range check. All slots start at zero
 * after the parameterless constructor, and Guid starts null.
 */
#region U S I N G
using System;
using TWS_Constants;
#endregion

namespace V3 
{
    public class CUserLicence : CDatabaseEmbedded 
    {
        #region M e m b e r s
        /// <summary>
        /// Null until set; the constructor leaves it unassigned.
        /// </summary>
        private string _guid;
        /// <summary>
        /// The twenty fields _app01 to _app20 are ints that default to zero, so an unset slot reads
        /// as 0 rather than null.
        /// </summary>
        private int _app01;
        private int _app02;
        private int _app03;
        private int _app04;
        private int _app05;
        private int _app06;
        private int _app07;
        private int _app08;
        private int _app09;
        private int _app10;
        private int _app11;
        private int _app12;
        private int _app13;
        private int _app14;
        private int _app15;
        private int _app16;
        private int _app17;
        private int _app18;
        private int _app19;
        private int _app20;
        #endregion

        #region P r o p e r t i e s
        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
        /// <summary>
        /// Each APPnn property reads and writes the field with the same two digits. For example,
        /// APP07 maps to _app07, and no property touches another slot's field.
        /// </summary>
        public int APP01
        {
            get { return _app01; }
            set { _app01 = value; }
        }
        public int APP02
        {
            get { return _app02; }
            set { _app02 = value; }
        }
        public int APP03
        {
            get { return _app03; }
            set { _app03 = value; }
        }
        public int APP04
        {
            get { return _app04; }
            set { _app04 = value; }
        }
        public int APP05
        {
            get { return _app05; }
            set { _app05 = value; }
        }
        public int APP06
        {
            get { return _app06; }
            set { _app06 = value; }
        }
        public int APP07
        {
            get { return _app07; }
            set { _app07 = value; }
        }
        public int APP08
        {
            get { return _app08; }
            set { _app08 = value; }
        }
        public int APP09
        {
            get { return _app09; }
            set { _app09 = value; }
        }
        /// <summary>
        /// From APP10 on, the two-digit pattern continues unchanged, so APP10 maps to _app10.
        /// </summary>
        public int APP10
        {
            get { return _app10; }
            set { _app10 = value; }
        }
        public int APP11
        {
            get { return _app11; }
            set { _app11 = value; }
        }
        public int APP12
        {
            get { return _app12; }
            set { _app12 = value; }
        }
        public int APP13
        {
            get { return _app13; }
            set { _app13 = value; }
        }
        public int APP14
        {
            get { return _app14; }
            set { _app14 = value; }
        }
        public int APP15
        {
            get { return _app15; }
            set { _app15 = value; }
        }
        public int APP16
        {
            get { return _app16; }
            set { _app16 = value; }
        }
        public int APP17
        {
            get { return _app17; }
            set { _app17 = value; }
        }
        public int APP18
        {
            get { return _app18; }
            set { _app18 = value; }
        }
        public int APP19
        {
            get { return _app19; }
            set { _app19 = value; }
        }
        /// <summary>
        /// Last slot. Adding a slot means adding both a field and a property, since nothing here
        /// stores the slots as a collection or by index.
        /// </summary>
        public int APP20
        {
            get { return _app20; }
            set { _app20 = value; }
        }
        #endregion

        #region S t a t i c   p r o p e r t i e s
        #endregion

        #region S t a t i c   M e t h o d s
        #endregion

        #region c o n s t r u c t o r s / D e s t r u c t o r s
        /// <summary>
        /// Body is empty, so a new object has a null Guid and every APP slot at 0 until set.
        /// </summary>
        public CUserLicence()
        { }
        #endregion

        #region M e t h o d s
        #endregion 
    }
}
