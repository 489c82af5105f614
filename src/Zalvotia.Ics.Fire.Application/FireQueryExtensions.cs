using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Fire
{
    public static class FireQueryExtensions
    {
        /// <summary>
        /// Finds the entity with this Id, or throws EntityNotFoundException, which the HTTP layer answers with 404.
        /// </summary>
        public static async Task<TEntity> GetAsync<TEntity>(this DbSet<TEntity> entities, Guid id)
            where TEntity : class
        {
            return await entities.FindAsync(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);
        }

        /// <summary>
        /// Counts the query, then orders it by input.Sorting (defaultSorting when that is empty) and takes the requested page.
        /// </summary>
        public static async Task<PagedResultDto<TDto>> ToPagedResultAsync<TEntity, TDto>(this IQueryable<TEntity> query,
            PagedAndSortedResultRequestDto input, string defaultSorting, Func<TEntity, TDto> toDto)
        {
            var totalCount = await query.LongCountAsync();
            var page = await query.OrderBy(string.IsNullOrWhiteSpace(input.Sorting) ? defaultSorting : input.Sorting)
                .Skip(input.SkipCount).Take(input.MaxResultCount).ToListAsync();
            return new PagedResultDto<TDto>(totalCount, page.Select(toDto).ToList());
        }
    }
}
