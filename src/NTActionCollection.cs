using System.Collections.Generic;

namespace CYTELOR.Entity
{
    /// <summary>
    /// 动作集合
    /// </summary>
    public class NTActionCollection:List<NTAction> {}
}
