/*
 * Empty abstract base, marked serializable, from which the V3 data classes derive.
 */
using System;

namespace V3
{
    [Serializable]
    public abstract class CDatabaseEmbedded
    {
        protected CDatabaseEmbedded()
        {
        }
    }
}
