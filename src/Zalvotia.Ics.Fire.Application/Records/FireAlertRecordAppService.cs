/*
 * Serves alarm records from FireDbContext and adds panel and zone names to them for display.
 * GetAsync and GetListAsync map entities to DTOs and then pass them to SetNamesAsync, which looks
 * up the names in batches. CloseAsync stamps the closing user from ICurrentUser and returns the
 * record through GetAsync, so its result is named in the same way. The other two queries group or
 * filter records by panel Code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Users;
using Zalvotia.Ics.Fire.EntityFrameworkCore;
using Zalvotia.Ics.Fire.Records.Dtos;

namespace Zalvotia.Ics.Fire.Records
{
    /// <summary>
    /// Reads and closes the alarm records that the device side writes; a record's DeviceNo is the Code of
    /// its panel, and its NodeNo the Code of one of that panel's zones.
    /// </summary>
    public class FireAlertRecordAppService : IFireAlertRecordAppService, ITransientDependency
    {
        private readonly FireDbContext _dbContext;
        private readonly ICurrentUser _currentUser;

        public FireAlertRecordAppService(FireDbContext dbContext, ICurrentUser currentUser)
        {
            _dbContext = dbContext;
            _currentUser = currentUser;
        }

        public async Task<FireAlertRecordDto> GetAsync(Guid id)
        {
            var record = (await _dbContext.FireAlertRecords.GetAsync(id)).ToDto();
            await SetNamesAsync(new[] { record });
            return record;
        }

        public async Task<PagedResultDto<FireAlertRecordDto>> GetListAsync(PagedAndSortedResultRequestDto input)
        {
            // The sort string is ServerTime plus " desc", so the newest records come first. Names
            // are filled in only for the items on the returned page.
            var result = await _dbContext.FireAlertRecords.ToPagedResultAsync(input, nameof(FireAlertRecord.ServerTime) + " desc", record => record.ToDto());
            await SetNamesAsync(result.Items);
            return result;
        }

        public async Task<FireAlertRecordDto> CloseAsync(CloseFireAlertRecordDto input)
        {
            var record = await _dbContext.FireAlertRecords.GetAsync(input.Id);
            input.CopyTo(record);
            // CloseTime uses local server time. When no user is signed in, GetValueOrDefault makes
            // CloserId Guid.Empty.
            record.CloseTime = DateTime.Now;
            record.CloserId = _currentUser.Id.GetValueOrDefault();
            record.CloserName = _currentUser.UserName;
            await _dbContext.SaveChangesAsync();
            // The record is read again through GetAsync so that the returned DTO has ClientName
            // and NodeName filled in.
            return await GetAsync(record.Id);
        }

        public Task<List<FireAlertRecordTypeCountDto>> GetTypeCountListAsync(string deviceNo)
        {
            // The grouping and counting become a SQL GROUP BY. A record type with no records for
            // this Code does not appear, so three records of one type and one of another give two
            // entries, with counts 3 and 1.
            return _dbContext.FireAlertRecords.Where(record => record.DeviceNo == deviceNo)
                .GroupBy(record => record.RecordType)
                .Select(group => new FireAlertRecordTypeCountDto { Type = group.Key, Count = group.Count() })
                .ToListAsync();
        }

        public Task<List<string>> GetCurrentAlertNodeListAsync(Guid clientId)
        {
            // The Any subquery picks open records whose DeviceNo equals the Code of the panel with
            // this id. Distinct lists a zone with several open alarms only once, and an unknown id
            // gives an empty list.
            return _dbContext.FireAlertRecords
                .Where(record => !record.IsClosed && _dbContext.FireClients.Any(client => client.Id == clientId && client.Code == record.DeviceNo))
                .Select(record => record.NodeNo)
                .Distinct()
                .ToListAsync();
        }

        /// <summary>
        /// ClientName is the Name of the panel whose Code is the record's DeviceNo, NodeName the Name of that
        /// panel's zone whose Code is the record's NodeNo; null where there is none.
        /// </summary>
        private async Task SetNamesAsync(IReadOnlyList<FireAlertRecordDto> records)
        {
            var deviceNos = records.Select(record => record.DeviceNo).Distinct().ToList();
            // Two queries serve the whole batch: first the panels for the distinct DeviceNos, then
            // the zones of only those panels. This way zone Codes are matched only within their
            // own panel.
            var clients = await _dbContext.FireClients.Where(client => deviceNos.Contains(client.Code)).ToListAsync();
            var clientIds = clients.Select(client => client.Id).ToList();
            var nodes = await _dbContext.FireClientNodes.Where(node => clientIds.Contains(node.ClientId)).ToListAsync();
            foreach (var record in records)
            {
                var client = clients.FirstOrDefault(client => client.Code == record.DeviceNo);
                record.ClientName = client?.Name;
                // Every loaded zone has the id of a panel that was found. So when no panel
                // matches, client?.Id is null, no zone matches, and NodeName stays null.
                record.NodeName = nodes.FirstOrDefault(node => node.ClientId == client?.Id && node.Code == record.NodeNo)?.Name;
            }
        }
    }
}
