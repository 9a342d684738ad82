/*
 * Records one NG-out operation on a tray. It keeps the exception reported back by the server and
 * the exception recorded by the device side by side, with the operator's input text, the
 * operator's name and card id, and the operation time. A static method maps property names to
 * display labels.
 */
using System;
using System.Collections.Generic;

namespace LogFactory.Model
{
    public class Record_NgOut
    {
        public int Id { get; set; }
        public string ResourceNumber { get; set; }
        /// <summary>
        /// 托盘码
        /// </summary>
        public string TrayCode { get; set; }
        /// <summary>
        /// 上传异常,服务器反馈的异常
        /// </summary>
        public string WcsException { get; set; }
        /// <summary>
        /// 设备登记的异常
        /// </summary>
        public string DeviceException { get; set; }
        /// <summary>
        /// Free text entered by the operator; its label is input information.
        /// </summary>
        public string InputMsg { get; set; }
        public DateTime StateTime { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Holds the user's card number, as its display label shows.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Builds a new map on each call. DeviceException is labelled as a cell exception, and
        /// WcsException as an upload exception.
        /// </summary>
        public static Dictionary<string, string> GetHeadText()
        {
            Dictionary<string, string> conversionList = new Dictionary<string, string>
            {
                { "Id", "序号" },
                { "ResourceNumber", "设备编号" },
                { "TrayCode", "托盘号" },
                { "WcsException", "上传异常" },
                { "DeviceException", "电芯异常" },
                { "InputMsg", "输入信息" },
                { "StateTime", "操作时间" },
                { "UserName", "用户名" },
                { "UserId", "用户卡号" }
            };
            return conversionList;
        }
    }

}
