/*
 * Paged, sorted node list request that also carries the owning client's Id.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Fire.Clients.Dtos
{
    public class FireClientNodePagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto   
    {
        public Guid ClientId { get; set; }
    }
}
