/*
 * Describes one pending update for a resource: its index, state, path, update mode and the version
 * in place before the update.
 */
using System;
using System.Runtime.CompilerServices;
using LA_02_10_EnumCls;

namespace LogFactory.Model
{
    public class PreUpdate
    {
        public int Id { get; set; }
        public string Resource { get; set; }
        public bool IsMid { get; set; }
        public int Index { get; set; }
        public PreUpdateEnum PreState { get; set; }
        public string Path { get; set; }
        public PreUpdateModeEnum UpdateMode { get; set; }
        public string BeforeVersion { get; set; }

        /// <summary>
        /// Static and writable, so this value is shared by every instance and any code can change
        /// it; its unit is not stated here.
        /// </summary>
        public static int TimeOut = 90;
    }
}
