using System;
using System.Collections.Generic;
using Zalvotia.Ics.Fire.Clients.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Application.Dtos;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Fire.Clients
{
    /// <summary>
    /// CRUD contract for panel zones; its paged list takes a request that also carries the owning
    /// panel id.
    /// </summary>
    public interface IFireClientNodeAppService :
        ICrudAppService<
            FireClientNodeDto,
            Guid,
            FireClientNodePagedAndSortedResultRequestDto,
            CreateUpdateFireClientNodeDto,
            CreateUpdateFireClientNodeDto>
    {
        /// <summary>
        /// Returns every zone of one panel, unpaged.
        /// </summary>
        System.Threading.Tasks.Task<List<FireClientNodeDto>> GetAllListAsync(Guid clientId);
    }
}
