using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.Fire.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Fire.Records
{
    /// <summary>
    /// 告警记录应用服务接口
    /// Read-only access to alarm records; closing is the only change this contract allows.
    /// </summary>
    public interface IFireAlertRecordAppService :
        IReadOnlyAppService<FireAlertRecordDto, Guid, PagedAndSortedResultRequestDto>,
        IReadOnlyAppService<FireAlertRecordDto, FireAlertRecordDto, Guid, PagedAndSortedResultRequestDto>
    {
        /// <summary>
        /// 完成火警关闭处理
        /// Takes the record id plus cause, treatment and outcome, and returns the updated record.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        Task<FireAlertRecordDto> CloseAsync(CloseFireAlertRecordDto input);

        /// <summary>
        /// 按设备编号统计
        /// Returns one alarm count per record type for the given device number.
        /// </summary>
        /// <param name="deviceNo"></param>
        /// <returns></returns>
        Task<List<FireAlertRecordTypeCountDto>> GetTypeCountListAsync(string deviceNo);

        /// <summary>
        /// 获取当前单位告警节点
        /// Lists the zones of this panel that are alarming right now.
        /// </summary>
        /// <param name="clientId"></param>
        /// <returns></returns>
        Task<List<string>> GetCurrentAlertNodeListAsync(Guid clientId);
    }
}
