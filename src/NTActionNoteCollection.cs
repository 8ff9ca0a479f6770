using System.Collections.Generic;

namespace CYTELOR.Entity
{
    /// <summary>
    /// 動作便簽集合
    /// </summary>
    public class NTActionNoteCollection : List<NTActionNote> { }
}
