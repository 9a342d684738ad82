/*
 * Compares the banned channels of a device's previous and current ban records. Each newly banned
 * channel gets a locked flag row, and each channel no longer banned gets an unlocked one. Each row
 * is written through Domain.ChannelBanFlagDAO and then announced through
 * KafkaController.SendChannelLockChange.
 */
using LA_05_00_PublicPara;
using LogFactory.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LogFactory.Controller
{
    /// <summary>
    /// 通道禁用数据控制器
    /// </summary>
    public static class ChannelBanDataController
    {
        /// <summary>
        /// 对比前后两次禁用记录,新禁用的通道记录锁定,不再禁用的记录解锁,并发送通道锁定变化消息
        /// </summary>
        public static void LogDiffBanFlag(Device device, Record_ChannelBan last, Record_ChannelBan current)
        {
            // A null previous record counts as no bans, so every current channel is locked. A null
            // current record throws NullReferenceException.
            List<int> lastChs = last == null ? new List<int>() : last.GetBanChannels();
            List<int> currentChs = current.GetBanChannels();
            // Example: last 1,3 and current 3,5 lock 5 and unlock 1, while 3 produces nothing. All
            // locks are logged before any unlocks.
            foreach (int ch in currentChs.Except(lastChs))
                LogBanFlag(device, ch, true);
            foreach (int ch in lastChs.Except(currentChs))
                LogBanFlag(device, ch, false);
        }

        private static void LogBanFlag(Device device, int channel, bool isLock)
        {
            // The row is added before the message is sent. WorkId falls back to "" when WorkInfo
            // or WorkUid is null.
            Domain.ChannelBanFlagDAO.Add(new Record_ChannelBanFlag
            {
                ResourceNumber = device.RemoteNumberString,
                ChannelNo = channel,
                WorkId = device.WorkInfo == null ? "" : device.WorkInfo.WorkUid ?? "",
                IsLock = isLock,
                StateTime = DateTime.Now
            });
            KafkaController.SendChannelLockChange(device, channel, isLock);
        }
    }
}
