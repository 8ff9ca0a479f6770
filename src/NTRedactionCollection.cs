using System.Collections.Generic;

namespace CYTELOR.Entity
{
    /// <summary>
    /// 体验记录事件集合
    /// </summary>
    public class NTRedactionCollection : List<NTRedaction> { }
}
