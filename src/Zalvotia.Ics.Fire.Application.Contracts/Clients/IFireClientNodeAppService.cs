/*
 * Service contract for a site's nodes. It offers ABP CRUD whose paged list request carries
 * ClientId, plus an unpaged list of every node for one client.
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
    /// 现场运维系统业务节点应用服务接口
    /// CRUD contract for panel zones; its paged list takes a request that also carries the owning
    /// panel id.
    /// </summary>
    public interface IFireClientNodeAppService : ICrudAppService<
        FireClientNodeDto,
        Guid,
        FireClientNodePagedAndSortedResultRequestDto,
        CreateUpdateFireClientNodeDto>
    {
        /// <summary>
        /// Returns every zone of one panel, unpaged.
        /// </summary>
        Task<List<FireClientNodeDto>> GetAllListAsync(Guid clientId);
    }
}
