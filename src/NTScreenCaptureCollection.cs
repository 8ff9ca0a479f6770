using System.Collections.Generic;

namespace CYTELOR.Entity
{
    /// <summary>
    /// 屏幕截图集合
    /// </summary>
    public class NTScreenCaptureCollection:List<NTScreenCapture> { }
}
