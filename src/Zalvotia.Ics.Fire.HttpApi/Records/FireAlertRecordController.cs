/*
 * Publishes the alarm record service under api/fire/fire-alert-record. Each action checks a
 * FireAlertRecord permission and passes its arguments to the injected IFireAlertRecordAppService.
 * There are no create or delete routes, so records can only be read, counted and closed over HTTP.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Fire.Permissions;
using Zalvotia.Ics.Fire.Records.Dtos;

namespace Zalvotia.Ics.Fire.Records
{
    [RemoteService(Name = FireRemoteServiceConsts.RemoteServiceName)]
    [Area(FireRemoteServiceConsts.ModuleName)]
    [Route("api/fire/fire-alert-record")]
    public class FireAlertRecordController : ControllerBase, IFireAlertRecordAppService
    {
        private readonly IFireAlertRecordAppService _fireAlertRecordAppService;

        public FireAlertRecordController(IFireAlertRecordAppService fireAlertRecordAppService)
        {
            _fireAlertRecordAppService = fireAlertRecordAppService;
        }

        [HttpGet("{id}")]
        [Authorize(FirePermissions.FireAlertRecord.Default)]
        public Task<FireAlertRecordDto> GetAsync(Guid id)
        {
            return _fireAlertRecordAppService.GetAsync(id);
        }

        /// <summary>
        /// Paging and sorting fields bind from the query string.
        /// </summary>
        [HttpGet]
        [Authorize(FirePermissions.FireAlertRecord.Default)]
        public Task<PagedResultDto<FireAlertRecordDto>> GetListAsync(PagedAndSortedResultRequestDto input)
        {
            return _fireAlertRecordAppService.GetListAsync(input);
        }

        /// <summary>
        /// Closing is a POST to the literal close segment. The record's Id travels in the body, not
        /// the URL, and only the Close permission is checked.
        /// </summary>
        [HttpPost("close")]
        [Authorize(FirePermissions.FireAlertRecord.Close)]
        public Task<FireAlertRecordDto> CloseAsync([FromBody] CloseFireAlertRecordDto input)
        {
            return _fireAlertRecordAppService.CloseAsync(input);
        }

        /// <summary>
        /// deviceNo binds from the query string. The result has one row for each record type, with
        /// its count for that device.
        /// </summary>
        [HttpGet("type-count-list")]
        [Authorize(FirePermissions.FireAlertRecord.Default)]
        public Task<List<FireAlertRecordTypeCountDto>> GetTypeCountListAsync(string deviceNo)
        {
            return _fireAlertRecordAppService.GetTypeCountListAsync(deviceNo);
        }

        /// <summary>
        /// The panel is chosen by the clientId query parameter, and the result is a plain list of
        /// strings.
        /// </summary>
        [HttpGet("current-alert-node-list")]
        [Authorize(FirePermissions.FireAlertRecord.Default)]
        public Task<List<string>> GetCurrentAlertNodeListAsync(Guid clientId)
        {
            return _fireAlertRecordAppService.GetCurrentAlertNodeListAsync(clientId);
        }
    }
}
