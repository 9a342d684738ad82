using System;
using System.Runtime.CompilerServices;
using static LA_02_10_EnumCls;
using static LA_04_00_FlowPara;

namespace LogFactory.Model
{
    /// <summary>
    /// A device update that is queued but not yet applied, with the version it started from.
    /// </summary>
    public class PreUpdate
    {
        public string Resource { get; set; }
        public bool IsMid { get; set; }
        public int Index { get; set; }
        public PreUpdateEnum PreState { get; set; }
        public string Path { get; set; }
        public PreUpdateModeEnum UpdateMode { get; set; }
        public string BeforeVersion { get; set; }

        /// <summary>
        /// Shared by every instance and writable at runtime, so changing it affects all pending
        /// updates.
        /// </summary>
        public static int TimeOut = 90;
    }
}
