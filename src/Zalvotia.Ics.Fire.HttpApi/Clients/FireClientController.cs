/*
 * Publishes the panel service under api/fire/fire-client. Each action first checks a FireClient
 * permission and then passes its arguments unchanged to the injected IFireClientAppService,
 * returning that task. Because the controller implements the same interface, each route matches
 * one service method. Reads need Default, and writes need Create, Update, Delete or Reset.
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
    /// <summary>
    /// RemoteService and Area group these routes under the module's remote service name.
    /// </summary>
    [RemoteService(Name = FireRemoteServiceConsts.RemoteServiceName)]
    [Area(FireRemoteServiceConsts.ModuleName)]
    [Route("api/fire/fire-client")]
    public class FireClientController : ControllerBase, IFireClientAppService
    {
        private readonly IFireClientAppService _fireClientAppService;

        public FireClientController(IFireClientAppService fireClientAppService)
        {
            _fireClientAppService = fireClientAppService;
        }

        /// <summary>
        /// The id segment must parse as a Guid to bind.
        /// </summary>
        [HttpGet("{id}")]
        [Authorize(FirePermissions.FireClient.Default)]
        public Task<FireClientDto> GetAsync(Guid id)
        {
            return _fireClientAppService.GetAsync(id);
        }

        /// <summary>
        /// Without [FromBody], SkipCount, MaxResultCount and Sorting bind from the query string.
        /// </summary>
        [HttpGet]
        [Authorize(FirePermissions.FireClient.Default)]
        public Task<PagedResultDto<FireClientDto>> GetListAsync(PagedAndSortedResultRequestDto input)
        {
            return _fireClientAppService.GetListAsync(input);
        }

        /// <summary>
        /// [FromBody] makes the JSON body the source of the panel fields.
        /// </summary>
        [HttpPost]
        [Authorize(FirePermissions.FireClient.Create)]
        public Task<FireClientDto> CreateAsync([FromBody] CreateUpdateFireClientDto input)
        {
            return _fireClientAppService.CreateAsync(input);
        }

        /// <summary>
        /// The id comes from the route and the fields from the body, so the body carries no Id.
        /// </summary>
        [HttpPut("{id}")]
        [Authorize(FirePermissions.FireClient.Update)]
        public Task<FireClientDto> UpdateAsync(Guid id, [FromBody] CreateUpdateFireClientDto input)
        {
            return _fireClientAppService.UpdateAsync(id, input);
        }

        [HttpDelete("{id}")]
        [Authorize(FirePermissions.FireClient.Delete)]
        public Task DeleteAsync(Guid id)
        {
            return _fireClientAppService.DeleteAsync(id);
        }

        /// <summary>
        /// A GET to all-list matches this route rather than {id}, because literal segments take
        /// precedence. It takes no paging input.
        /// </summary>
        [HttpGet("all-list")]
        [Authorize(FirePermissions.FireClient.Default)]
        public Task<List<FireClientDto>> GetAllListAsync()
        {
            return _fireClientAppService.GetAllListAsync();
        }

        /// <summary>
        /// Reset is a POST on the panel id with its own permission, separate from Update. The
        /// string result is returned as the service gives it.
        /// </summary>
        [HttpPost("{id}/reset")]
        [Authorize(FirePermissions.FireClient.Reset)]
        public Task<string> ResetAsync(Guid id)
        {
            return _fireClientAppService.ResetAsync(id);
        }
    }
}
