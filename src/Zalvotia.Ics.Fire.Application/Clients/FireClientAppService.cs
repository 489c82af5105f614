/*
 * Provides create, read, update and delete for fire panels, working directly on FireDbContext.
 * Incoming CreateUpdateFireClientDto values are copied onto entities with CopyTo, and results are
 * returned through ToDto. Each write method loads or builds the entity, changes it and then calls
 * SaveChangesAsync, so every call commits its own work. ResetAsync clears the zones that point at
 * a panel through ClientId and keeps the panel row itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Fire.Clients.Dtos;
using Zalvotia.Ics.Fire.EntityFrameworkCore;

namespace Zalvotia.Ics.Fire.Clients
{
    public class FireClientAppService : IFireClientAppService, ITransientDependency
    {
        private readonly FireDbContext _dbContext;

        public FireClientAppService(FireDbContext dbContext)
        {
            _dbContext = dbContext;
        }

        public async Task<FireClientDto> GetAsync(Guid id)
        {
            return (await _dbContext.FireClients.GetAsync(id)).ToDto();
        }

        public Task<PagedResultDto<FireClientDto>> GetListAsync(PagedAndSortedResultRequestDto input)
        {
            // Paging and sorting are handed to ToPagedResultAsync, with Code as the sort column
            // name and ToDto as the mapping.
            return _dbContext.FireClients.ToPagedResultAsync(input, nameof(FireClient.Code), client => client.ToDto());
        }

        public async Task<FireClientDto> CreateAsync(CreateUpdateFireClientDto input)
        {
            // The key is set here with Guid.NewGuid before the insert, so the returned DTO already
            // carries it.
            var client = new FireClient { Id = Guid.NewGuid() };
            input.CopyTo(client);
            _dbContext.FireClients.Add(client);
            await _dbContext.SaveChangesAsync();
            return client.ToDto();
        }

        public async Task<FireClientDto> UpdateAsync(Guid id, CreateUpdateFireClientDto input)
        {
            // No Update call follows, because SaveChangesAsync saves the values that CopyTo writes
            // onto the entity loaded here.
            var client = await _dbContext.FireClients.GetAsync(id);
            input.CopyTo(client);
            await _dbContext.SaveChangesAsync();
            return client.ToDto();
        }

        public async Task DeleteAsync(Guid id)
        {
            _dbContext.FireClients.Remove(await _dbContext.FireClients.GetAsync(id));
            await _dbContext.SaveChangesAsync();
        }

        public async Task<List<FireClientDto>> GetAllListAsync()
        {
            // This loads the whole table with no paging or ordering, then maps each row in memory.
            return (await _dbContext.FireClients.ToListAsync()).Select(client => client.ToDto()).ToList();
        }

        /// <summary>
        /// 重置配置信息: deletes every zone of the panel and returns the panel's Code.
        /// </summary>
        public async Task<string> ResetAsync(Guid id)
        {
            var client = await _dbContext.FireClients.GetAsync(id);
            // ExecuteDeleteAsync sends one DELETE right away, without SaveChangesAsync and without
            // loading the zones. The panel is read first so that its Code can be returned.
            await _dbContext.FireClientNodes.Where(node => node.ClientId == id).ExecuteDeleteAsync();
            return client.Code;
        }
    }
}
