using System;
using System.Collections.Generic;
using Zalvotia.Ics.Fire.Clients.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Fire.Clients
{
    /// <summary>
    /// CRUD contract for alarm panels; create and update share one input DTO, and lists are paged
    /// and sorted.
    /// </summary>
    public interface IFireClientAppService :
        ICrudAppService<
            FireClientDto,
            Guid,
            PagedAndSortedResultRequestDto,
            CreateUpdateFireClientDto,
            CreateUpdateFireClientDto>
    {
        /// <summary>
        /// Returns every panel without paging, unlike the paged list.
        /// </summary>
        System.Threading.Tasks.Task<List<FireClientDto>> GetAllListAsync();
    }
}
