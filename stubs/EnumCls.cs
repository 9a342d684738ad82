// Stand-in for the host's library LA_02_10_EnumCls: the calibration tool types and the fault categories the host fills.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace LA_02_10_EnumCls
{
    public enum AdjustToolTypeEnum
    {
        [Description("手动校准")]
        HAND = 1,
        [Description("NG校准")]
        NG = 2,
        [Description("线路点检")]
        Line = 3,
        [Description("校准点检")]
        Calibration = 4,
        [Description("线序校准")]
        Adjust_Line = 5,
        [Description("电源校准")]
        Adjust_Power = 6,
    }

    public static class EnumCls
    {
        /// <summary>Filled by the host; each value holds the fault category text at index 1.</summary>
        public static Dictionary<int, List<string>> MaintainLocationEnumDic;
        public static Dictionary<int, List<string>> MaintainChannelEnumDic;

        public static string GetEnumDescription(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attrs = field == null ? new object[0] : field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attrs.Length > 0 ? ((DescriptionAttribute)attrs[0]).Description : value.ToString();
        }
    }
}
