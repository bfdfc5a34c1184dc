/*
 * Data holder derived from CDatabaseEmbedded that pairs a parameter with a value for a target
 * named by GuidWho and its GuidWhoType. It keeps both a CParameter reference and a separate
 * Parameter_Guid string. Nothing here keeps the two in step, and every property passes straight
 * through to its field without checks.
 */
#region U S I N G
using System;
using TWS_Constants;
#endregion

namespace V3
{
    public class CTargetedParameter : CDatabaseEmbedded
    {
        #region M e m b e r s
        private string _guid;
        private string _guidWho;
        private EGuidType _guidWhoType;
        private CParameter _parameter;
        private string _value;
 
        /// <summary>
        /// Set independently of Parameter, so a caller that reads both must set both.
        /// </summary>
        private string _parameter_Guid;
        #endregion

        #region G e t t e r / S e t t e r
        public string Guid 
        {
            get { return _guid; }
            set { _guid = value; }
        }
        public string GuidWho
        {
            get { return _guidWho; }
            set { _guidWho = value; }
        }
        public EGuidType GuidWhoType
        {
            get { return _guidWhoType; }
            set { _guidWhoType = value; }
        }
        public CParameter Parameter
        {
            get { return _parameter; }
            set { _parameter = value; }
        }
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Parameter_Guid
        {
            get { return _parameter_Guid; }
            set { _parameter_Guid = value; }
        }
        #endregion

        #region S t a t i c   P r o p e r t i e s
        #endregion

        #region S t a t i c   M e t h o d s
        #endregion

        #region C o n s t r u c t o r s / D e s t r u c t o r s

        public CTargetedParameter() { }

        #endregion

        #region M e t h o d s
        #endregion    
    }
}
