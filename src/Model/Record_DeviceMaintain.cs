/*
 * Records one device maintenance case, from when an error was logged to when it was closed. It
 * stores the users involved, the error details and the treatment. Which calibration tool types
 * need checking is held in two forms: the NeedCheckDic dictionary and its JSON text in
 * NeedCheckListStr. SerializeData writes the dictionary into the string, and DeserializeData
 * rebuilds the dictionary from it. After either one changes, the matching method must be called to
 * bring the other in line.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using LA_02_10_EnumCls;

namespace LogFactory.Model
{
    public class Record_DeviceMaintain
    {
        public int Id { get; set; }
        public string MaintainId { get; set; }
        public string ResourceNumber { get; set; }
        public MaintainType maintainType { get; set; }
        public int ChannelNumber { get; set; }
        public string LastThreeError { get; set; }
        public string ErrorType { get; set; }
        public string ErrorInfo { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime FinishTime { get; set; }
        public string ErrorReason { get; set; }
        public string Treatment { get; set; }
        public bool IsFinished { get; set; }
        public DateTime EndTime { get; set; }
        public string LogUserId { get; set; }
        public string FixUserId { get; set; }
        public string ConfirmUserId { get; set; }
        /// <summary>
        /// A public field rather than a property, so it is not among the get/set members. The
        /// persistable form is NeedCheckListStr, kept in step by SerializeData and DeserializeData.
        /// </summary>
        public Dictionary<AdjustToolTypeEnum, bool> NeedCheckDic;
        /// <summary>
        /// 校准记录有效天数(异常当天起算)
        /// </summary>
        public const int AdjustResultValidDay = 3;
        public string NeedCheckListStr { get; set; }
        /// <summary>
        /// Starts with an empty dictionary and an empty string, so both forms agree and neither is
        /// null.
        /// </summary>
        public Record_DeviceMaintain()
        {
            NeedCheckDic = new Dictionary<AdjustToolTypeEnum, bool>();
            this.NeedCheckListStr = "";
        }

        /// <summary>
        /// Builds a new map of member names to display labels on each call. The map has no entry
        /// for NeedCheckDic, and it labels NeedCheckListStr as the calibration list string.
        /// </summary>
        public static Dictionary<string, string> GetHeadText()
        {
            Dictionary<string, string> conversionList = new Dictionary<string, string>
            {
                { "Id", "序号" },
                { "MaintainId", "维护ID" },
                { "ResourceNumber", "设备编号" },
                { "MaintainType", "维护类型" },
                { "ChannelNumber", "通道号" },
                { "ErrorType", "问题类型" },
                { "ErrorInfo", "异常信息" },
                { "StartTime", "库位维护开始时间" },
                { "FinishTime", "当前异常完成时间" },
                { "IsFinished", "异常状态是否关闭" },
                { "EndTime", "库位维护结束时间" },
                { "LogUserId", "录入用户卡号" },
                { "FixUserId", "维修用户卡号" },
                { "ConfirmUserId", "确认维修结束用户卡号" },
                { "LastThreeError", "前3次错误信息" },
                { "Treatment", "处理措施" },
                { "ErrorReason", "原因" },
                { "NeedCheckListStr", "校准列表字符串" }
            };
            return conversionList;
        }
        /// <summary>
        /// 数据反序列化
        /// </summary>
        public void DeserializeData()
        {
            // Any parse failure, such as malformed JSON or a key that is not a valid enum value,
            // is caught, and the dictionary is reset to empty.
            try
            {
                NeedCheckDic = JsonConvert.DeserializeObject<Dictionary<AdjustToolTypeEnum, bool>>(NeedCheckListStr);
            }
            catch (Exception)
            {
                NeedCheckDic = new Dictionary<AdjustToolTypeEnum, bool>();
            }
            // Runs after the parse because, with Json.NET, an empty string deserializes to null
            // rather than throwing. This check makes sure NeedCheckDic ends up as an empty
            // dictionary, not null.
            if (NeedCheckListStr == null || string.IsNullOrEmpty(this.NeedCheckListStr))
            {
                NeedCheckDic = new Dictionary<AdjustToolTypeEnum, bool>();
            }
        }
        /// <summary>
        /// 序列化数据
        /// </summary>
        public void SerializeData()
        {
            // Overwrites NeedCheckListStr with a JSON object holding one entry per tool type. An
            // empty dictionary gives "{}", which DeserializeData turns back into an empty
            // dictionary.
            this.NeedCheckListStr = JsonConvert.SerializeObject(this.NeedCheckDic);
        }
    }
}
