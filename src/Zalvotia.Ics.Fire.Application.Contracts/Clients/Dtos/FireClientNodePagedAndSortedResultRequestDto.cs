/*
 * Paged, sorted node list request that also carries the owning client's Id.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Fire.Clients.Dtos
{
    /// <summary>
    /// Paged zone query limited to a single panel.
    /// </summary>
    public class FireClientNodePagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto   
    {
        /// <summary>
        /// Panel whose zones are listed.
        /// </summary>
        public Guid ClientId { get; set; }//主设备Guid
    }
}
