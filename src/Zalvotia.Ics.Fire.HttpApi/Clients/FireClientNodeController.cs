/*
 * Publishes the zone service under api/fire/fire-client-node. Each action checks a permission and
 * passes its arguments unchanged to the injected IFireClientNodeAppService. No zone permissions
 * exist, so zones reuse the FireClient permissions. Anyone who may change panels may therefore
 * change zones, and revoking FireClient.Update blocks both.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Fire.Clients.Dtos;
using Zalvotia.Ics.Fire.Permissions;

namespace Zalvotia.Ics.Fire.Clients
{
    [RemoteService(Name = FireRemoteServiceConsts.RemoteServiceName)]
    [Area(FireRemoteServiceConsts.ModuleName)]
    [Route("api/fire/fire-client-node")]
    public class FireClientNodeController : ControllerBase, IFireClientNodeAppService
    {
        private readonly IFireClientNodeAppService _fireClientNodeAppService;

        public FireClientNodeController(IFireClientNodeAppService fireClientNodeAppService)
        {
            _fireClientNodeAppService = fireClientNodeAppService;
        }

        /// <summary>
        /// Reading a zone needs the same FireClient.Default permission as reading a panel.
        /// </summary>
        [HttpGet("{id}")]
        [Authorize(FirePermissions.FireClient.Default)]
        public Task<FireClientNodeDto> GetAsync(Guid id)
        {
            return _fireClientNodeAppService.GetAsync(id);
        }

        /// <summary>
        /// ClientId, together with the paging and sorting fields, binds from the query string to
        /// limit the page to one panel.
        /// </summary>
        [HttpGet]
        [Authorize(FirePermissions.FireClient.Default)]
        public Task<PagedResultDto<FireClientNodeDto>> GetListAsync(FireClientNodePagedAndSortedResultRequestDto input)
        {
            return _fireClientNodeAppService.GetListAsync(input);
        }

        /// <summary>
        /// The body's ClientId names the panel that will own the new zone.
        /// </summary>
        [HttpPost]
        [Authorize(FirePermissions.FireClient.Create)]
        public Task<FireClientNodeDto> CreateAsync([FromBody] CreateUpdateFireClientNodeDto input)
        {
            return _fireClientNodeAppService.CreateAsync(input);
        }

        /// <summary>
        /// The id comes from the route and the zone fields, including ClientId, from the body.
        /// </summary>
        [HttpPut("{id}")]
        [Authorize(FirePermissions.FireClient.Update)]
        public Task<FireClientNodeDto> UpdateAsync(Guid id, [FromBody] CreateUpdateFireClientNodeDto input)
        {
            return _fireClientNodeAppService.UpdateAsync(id, input);
        }

        [HttpDelete("{id}")]
        [Authorize(FirePermissions.FireClient.Delete)]
        public Task DeleteAsync(Guid id)
        {
            return _fireClientNodeAppService.DeleteAsync(id);
        }

        /// <summary>
        /// clientId is a query parameter, and a literal all-list takes precedence over {id} in
        /// matching. It returns every zone for that panel with no paging input.
        /// </summary>
        [HttpGet("all-list")]
        [Authorize(FirePermissions.FireClient.Default)]
        public Task<List<FireClientNodeDto>> GetAllListAsync(Guid clientId)
        {
            return _fireClientNodeAppService.GetAllListAsync(clientId);
        }
    }
}
