using LogFactory.Model;

namespace LogFactory.DAO
{
    /// <summary>
    /// 接口调用DAO
    /// </summary>
    public class Record_InterfaceCallDAO : BaseDAO<Record_InterfaceCall> { }

    /// <summary>
    /// 流程操作DAO
    /// </summary>
    public class Record_FlowOperationDAO : BaseDAO<Record_FlowOperation> { }

    /// <summary>
    /// 设备流程记录DAO
    /// </summary>
    public class Record_WorkFlowDAO : BaseDAO<Record_WorkFlow> { }

    /// <summary>
    /// 工作状态记录DAO
    /// </summary>
    public class WorkStateIoDAO : BaseDAO<WorkStateIo> { }

    /// <summary>
    /// 漏率测试DAO
    /// </summary>
    public class Record_LeakrateDAO : BaseDAO<Record_Leakrate> { }

    /// <summary>
    /// NG片段DAO
    /// </summary>
    public class Ex_NgFragmentDAO : BaseDAO<Ex_NgFragment> { }

    /// <summary>
    /// 禁用NG通道DAO
    /// </summary>
    public class Record_ChannelBanFlagDAO : BaseDAO<Record_ChannelBanFlag> { }

    /// <summary>
    /// 上下料路径记录DAO
    /// </summary>
    public class TrayCodeWithPathDAO : BaseDAO<TrayCodeWithPath> { }

    /// <summary>
    /// MES交互过程记录DAO
    /// </summary>
    public class MesProcessDAO : BaseDAO<MesProcess> { }

    /// <summary>
    /// 预更新记录DAO
    /// </summary>
    public class PreUpdateDAO : BaseDAO<PreUpdate> { }

    /// <summary>
    /// NG出站记录DAO
    /// </summary>
    public class Record_NgOutDAO : BaseDAO<Record_NgOut> { }
}
