using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Zalvotia.Ics.Fire.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Fire.Records
{
    /// <summary>
    /// Read-only access to alarm records; closing is the only change this contract allows.
    /// </summary>
    public interface IFireAlertRecordAppService :
        IReadOnlyAppService<
            FireAlertRecordDto,
            Guid,
            PagedAndSortedResultRequestDto>,
        IReadOnlyAppService<
            FireAlertRecordDto,
            FireAlertRecordDto,
            Guid,
            PagedAndSortedResultRequestDto>
    {
        /// <summary>
        /// Takes the record id plus cause, treatment and outcome, and returns the updated record.
        /// </summary>
        Task<FireAlertRecordDto> CloseAsync(CloseFireAlertRecordDto input);
        /// <summary>
        /// Lists the zones of this panel that are alarming right now.
        /// </summary>
        Task<List<string>> GetCurrentAlertNodeListAsync(Guid clientId);
        /// <summary>
        /// Returns one alarm count per record type for the given device number.
        /// </summary>
        Task<List<FireAlertRecordTypeCountDto>> GetTypeCountListAsync(string deviceNo);
    }
}
