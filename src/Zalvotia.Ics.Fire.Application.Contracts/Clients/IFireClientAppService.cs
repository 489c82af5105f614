/*
 * Service contract for client sites. It offers standard ABP create, read, update, delete and paged
 * listing, plus an unpaged full list and a reset by Id that returns a string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.Fire.Clients.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Fire.Clients
{
    /// <summary>
    /// 现场运维系统业务单位应用服务接口
    /// CRUD contract for alarm panels; create and update share one input DTO, and lists are paged
    /// and sorted.
    /// </summary>
    public interface IFireClientAppService : ICrudAppService<
        FireClientDto,
        Guid,
        PagedAndSortedResultRequestDto,
        CreateUpdateFireClientDto>
    {
        /// <summary>
        /// Returns every panel without paging, unlike the paged list.
        /// </summary>
        Task<List<FireClientDto>> GetAllListAsync();

        /// <summary>
        /// 重置配置信息
        /// </summary>
        /// <param name="id"></param>
        Task<string> ResetAsync(Guid id);
    }
}
