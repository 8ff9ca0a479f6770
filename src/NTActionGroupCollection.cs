using System.Collections.Generic;

namespace CYTELOR.Entity
{
    /// <summary>
    /// 动作组集合
    /// </summary>
    public class NTActionGroupCollection : List<NTActionGroup> { }
}
