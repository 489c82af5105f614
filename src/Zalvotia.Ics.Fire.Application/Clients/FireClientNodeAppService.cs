/*
 * Provides create, read, update and delete for the zones of a fire panel, where each zone is tied
 * to its panel by ClientId. It uses FireDbContext directly, with CopyTo for input and ToDto for
 * output. Both list methods filter on a panel id. GetAllListAsync orders by Index in its own
 * query, while GetListAsync passes Index to ToPagedResultAsync.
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
    public class FireClientNodeAppService : IFireClientNodeAppService, ITransientDependency
    {
        private readonly FireDbContext _dbContext;

        public FireClientNodeAppService(FireDbContext dbContext)
        {
            _dbContext = dbContext;
        }

        public async Task<FireClientNodeDto> GetAsync(Guid id)
        {
            return (await _dbContext.FireClientNodes.GetAsync(id)).ToDto();
        }

        public Task<PagedResultDto<FireClientNodeDto>> GetListAsync(FireClientNodePagedAndSortedResultRequestDto input)
        {
            // The ClientId filter runs before paging, so both the page and its total count cover
            // only the requested panel's zones.
            return _dbContext.FireClientNodes.Where(node => node.ClientId == input.ClientId)
                .ToPagedResultAsync(input, nameof(FireClientNode.Index), node => node.ToDto());
        }

        public async Task<FireClientNodeDto> CreateAsync(CreateUpdateFireClientNodeDto input)
        {
            var node = new FireClientNode { Id = Guid.NewGuid() };
            input.CopyTo(node);
            _dbContext.FireClientNodes.Add(node);
            await _dbContext.SaveChangesAsync();
            return node.ToDto();
        }

        public async Task<FireClientNodeDto> UpdateAsync(Guid id, CreateUpdateFireClientNodeDto input)
        {
            // SaveChangesAsync saves the changes copied onto the loaded zone, and no separate
            // Update call is needed.
            var node = await _dbContext.FireClientNodes.GetAsync(id);
            input.CopyTo(node);
            await _dbContext.SaveChangesAsync();
            return node.ToDto();
        }

        public async Task DeleteAsync(Guid id)
        {
            // Removing a zone needs the entity first, so a delete costs one read and one write
            // round trip.
            _dbContext.FireClientNodes.Remove(await _dbContext.FireClientNodes.GetAsync(id));
            await _dbContext.SaveChangesAsync();
        }

        public async Task<List<FireClientNodeDto>> GetAllListAsync(Guid clientId)
        {
            // The ordering by Index runs in the database, and the ToDto mapping runs in memory
            // after ToListAsync.
            var nodes = await _dbContext.FireClientNodes.Where(node => node.ClientId == clientId).OrderBy(node => node.Index).ToListAsync();
            return nodes.Select(node => node.ToDto()).ToList();
        }
    }
}
