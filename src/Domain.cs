/*
 * Holds the shared record DAOs and a few helpers: Init builds every DAO and then subscribes to
 * device flow-state events, and each event is saved as one workflow record. ExecStartUpSql runs
 * the entries cached in a JSON startup file once and then deletes the file. ExportCSV writes the
 * visible cells of a grid to a CSV file. MatchUtil wraps regular expressions three ways: a
 * whole-string check, a search for any match, and the extraction of every match.
 */
using LA_02_00_DataAccessLib;
using LA_05_00_PublicPara;
using LogFactory.DAO;
using LogFactory.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LogFactory
{
    public static class Domain
    {
        /// <summary>
        /// 接口调用DAO
        /// </summary>
        public static Record_InterfaceCallDAO interfaceCallDAO;
        /// <summary>
        /// 流程操作DAO
        /// </summary>
        public static Record_FlowOperationDAO flowOperationDAO;
        /// <summary>
        /// 设备报警DAO
        /// </summary>
        public static Record_DeviceErrorDAO deviceErrorDAO;
        /// <summary>
        /// 设备流程记录DAO
        /// </summary>
        public static Record_WorkFlowDAO workFlowDAO;
        /// <summary>
        /// 工作状态记录DAO
        /// </summary>
        public static WorkStateIoDAO workStateDAO;
        /// <summary>
        /// 人工漏率调试结果DAO
        /// </summary>
        public static AdjustResultDAO adjustResultDAO;
        /// <summary>
        /// 设备维护记录DAO
        /// </summary>
        public static Record_DeviceMaintainDAO deviceMaintainDAO;
        /// <summary>
        /// 漏率测试DAO
        /// </summary>
        public static Record_LeakrateDAO leakrateDAO;
        /// <summary>
        /// 入出料记录DAO
        /// </summary>
        public static Record_TrayInOutDAO trayInOutDAO;
        /// <summary>
        /// NG片段DAO
        /// </summary>
        public static Ex_NgFragmentDAO Ex_NgFragmentDAO;
        /// <summary>
        /// 禁用通道DAO
        /// </summary>
        public static Record_ChannelBanDAO ChannelBanDAO;
        /// <summary>
        /// 禁用NG通道DAO
        /// </summary>
        public static Record_ChannelBanFlagDAO ChannelBanFlagDAO;
        /// <summary>
        /// 上下料路径记录DAO
        /// </summary>
        public static TrayCodeWithPathDAO TwpDAO;
        /// <summary>
        /// MES交互过程记录DAO
        /// </summary>
        public static MesProcessDAO mesProcessDAO;
        /// <summary>
        /// 预更新记录DAO
        /// </summary>
        public static PreUpdateDAO PreUpdateDAO;
        /// <summary>
        /// NG出站记录DAO
        /// </summary>
        public static Record_NgOutDAO NgOutDAO;

        /// <summary>
        /// The startup cache file sits in the application's start folder, so it is found whatever
        /// the current working directory is.
        /// </summary>
        public static string StartUpFile = Application.StartupPath + "\\StartUpFile.txt";
        /// <summary>
        /// 执行框架启动时预先缓存的sql
        /// </summary>
        public static void ExecStartUpSql()
        {

            if (FileHelp.FileExist(StartUpFile))
            {
                // A single try covers reading, parsing and running, so the first failing entry
                // stops the entries after it.
                try
                {
                    string str = FileHelp.ReadTxtFile(StartUpFile);
                    var list = JsonConvert.DeserializeObject<List<StartUpExec>>(str);
                    foreach (var item in list)
                    {
                        item.ExecSql();
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, under the StartUpExec folder.
                    LogHelper.LogInfoFolder(ex.Message, "StartUpExec", "");
                }
                // The delete is outside the try, so the file is removed even when parsing or an
                // entry fails, and cached entries run at most once.
                FileHelp.DeleteFile(StartUpFile);
            }
        }


        public static void Init()
        {
            WithDatabase.Init();
            DeviceIOChangeLog.Init();
            FileHandler.Init();
            workFlowDAO = new Record_WorkFlowDAO();
            interfaceCallDAO = new Record_InterfaceCallDAO();
            flowOperationDAO = new Record_FlowOperationDAO();
            deviceErrorDAO = new Record_DeviceErrorDAO();
            workStateDAO = new WorkStateIoDAO();
            adjustResultDAO = new AdjustResultDAO();
            deviceMaintainDAO = new Record_DeviceMaintainDAO();
            leakrateDAO = new Record_LeakrateDAO();
            trayInOutDAO = new Record_TrayInOutDAO();
            Ex_NgFragmentDAO = new Ex_NgFragmentDAO();
            ChannelBanDAO = new Record_ChannelBanDAO();
            ChannelBanFlagDAO = new Record_ChannelBanFlagDAO();
            TwpDAO = new TrayCodeWithPathDAO();
            mesProcessDAO = new MesProcessDAO();
            PreUpdateDAO = new PreUpdateDAO();
            NgOutDAO = new Record_NgOutDAO();
            // The handler is attached after workFlowDAO exists, so no event can reach a null DAO;
            // calling Init a second time would attach it again and save every change twice.
            SystemCls.EventForFlowStateChange += Device_FlowStateChange;
        }

        private static void Device_FlowStateChange(Device device, string info)
        {
            // Events without a device are dropped. A device without WorkInfo is still recorded,
            // only without tray code and mode.
            if (device == null)
                return;
            var flow = new Record_WorkFlow
            {
                ResourceNumber = device.RemoteNumberString,
                Message = info,
                StateTime = DateTime.Now
            };
            if (device.WorkInfo != null)
            {
                // Only the first tray code is stored with the record.
                flow.TrayCode = device.WorkInfo.TrayCode[0];
                // Only a Manual_Auto value of 1 counts as automatic; every other value is stored
                // as manual.
                flow.IsAuto = device.WorkInfo.Manual_Auto == 1;
            }
            workFlowDAO.Add(flow);
        }

        /// <summary>
        /// Builds the file one line per row and skips hidden columns. Each header gets a tab and
        /// then a comma, so visible headers A and B give the line "A\t,B\t,".
        /// </summary>
        public static bool ExportCSV(DataGridView DGV, String fileName, string[] appendTexts = null)
        {
            List<string> list = new List<string>();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < DGV.Columns.Count; i++)
            {
                if (DGV.Columns[i].Visible)
                    sb.Append(DGV.Columns[i].HeaderText + "\t,");
            }
            list.Add(sb.ToString());
            for (int i = 0; i < DGV.Rows.Count; i++)
            {
                sb.Clear();
                for (int j = 0; j < DGV.Columns.Count; j++)
                {
                    if (!DGV.Columns[j].Visible)
                        continue;
                    // A null cell writes only its comma, so the cells 5 and null give "5\t,,", and
                    // every visible column keeps its position.
                    if (DGV.Rows[i].Cells[j].Value != null)
                        sb.Append(DGV.Rows[i].Cells[j].Value.ToString() + "\t");
                    sb.Append(",");
                }
                list.Add(sb.ToString());
            }
            if (appendTexts != null && appendTexts.Length > 0)
            {
                // The extra lines are added after the grid rows exactly as given.
                list.AddRange(appendTexts);

            }
            // FileMode.Create overwrites any existing file, and success means that WriteCSV
            // returned the string "ok".
            return FileHelp.WriteCSV(fileName, list.ToArray(), FileMode.Create) == "ok";
        }
    }

    /// <summary>
    /// 正则匹配
    /// </summary>
    public class MatchUtil
    {
        public static bool StringMatch(MyRegex myRegex, String text)
        {
            String regexStr = GetRegex(myRegex);
            return StringMatch(regexStr, text);
        }
        /// <summary>
        /// 判断字符串中是否全部由特定字符构成
        /// </summary>
        /// <param name="regexStr"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool StringMatch(String regexStr, String text)
        {
            // Anchoring at both ends makes the whole text match. With the 数字 pattern, which is
            // [0-9]+, "123" matches, while "12a" and "" do not.
            String regex = "^" + regexStr + "$";
            Regex reg = new Regex(regex);
            Match match = reg.Match(text);
            return match.Success;
        }

        public static string[] GetStrings(string regexStr, string text)
        {
            // Blank text gives a single empty string, not an empty array. A blank pattern gives
            // the text back whole. When nothing matches, the array has length zero.
            if (string.IsNullOrWhiteSpace(text))
                return new string[] { "" };
            if (string.IsNullOrWhiteSpace(regexStr))
                return new string[] { text };
            Regex reg = new Regex(regexStr);
            MatchCollection mc = reg.Matches(text);
            // Matches come in order of position, so the pattern \d+ on "a12b3" gives "12" and "3".
            string[] rs = new string[mc.Count];
            for (int i = 0; i < mc.Count; i++)
            {
                rs[i] = mc[i].Value;
            }
            return rs;
        }


        /// <summary>
        /// The character-class cases get a "+" appended so they mean one or more such characters.
        /// The two address cases return at once and are used as they stand.
        /// </summary>
        private static string GetRegex(MyRegex myRegex)
        {
            string regexStr = string.Empty;
            switch (myRegex)
            {
                // The range 一-龥 covers the common CJK unified ideographs used for Chinese text.
                case MyRegex.中文: regexStr = @"[一-龥]"; break;
                case MyRegex.中英文: regexStr = @"[A-Za-z一-龥]"; break;
                case MyRegex.字母数字: regexStr = @"[A-Za-z0-9]"; break;
                case MyRegex.数字: regexStr = @"[0-9]"; break;
                case MyRegex.纯字母: regexStr = @"[A-Za-z]"; break;
                case MyRegex.中英文数字下划线: regexStr = @"[一-龥_a-zA-Z0-9]"; break;
                case MyRegex.中英文数字下划线空格: regexStr = @"[一-龥_a-zA-Z0-9\s]"; break;
                case MyRegex.IPv4地址: return @"((25[0-5]|2[0-4]\d|[01]?\d\d?)\.){3}(25[0-5]|2[0-4]\d|[01]?\d\d?)";
                // Only the full eight-group form of 1–4 hex digits each is accepted; the "::"
                // short form is not.
                case MyRegex.IPv6地址_基本格式: return @"([\da-fA-F]{1,4}:){7}[\da-fA-F]{1,4}";
            }
            regexStr = regexStr + "+";
            return regexStr;
        }

        /// <summary>
        /// 判断字符串中是否包含特定字符
        /// </summary>
        /// <param name="myRegex"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool HasMatch(MyRegex myRegex, String text)
        {
            String regexStr = GetRegex(myRegex);
            return HasMatch(regexStr, text);
        }
        /// <summary>
        /// 判断字符串中是否包含特定字符
        /// </summary>
        /// <param name="regexStr"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool HasMatch(String regexStr, String text)
        {
            // The pattern is not anchored, so any match counts: the 数字 pattern on "ab3" returns
            // true. A null text makes Regex.Match throw ArgumentNullException.
            Regex reg = new Regex(regexStr);
            Match match = reg.Match(text);
            return match.Success;
        }
    }
}
