// Stand-in for the package Volo.Abp.Ddd.Application.Contracts, which NuGet here does not serve:
// only the DTOs, service interfaces and module that the Fire contracts name.
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule
    {
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    public class FullAuditedEntityDto<TKey> : EntityDto<TKey>
    {
    }

    public class PagedAndSortedResultRequestDto
    {
        public int SkipCount { get; set; }

        /// <summary>
        /// There is no check here, unlike ABP, which rejects a MaxResultCount below 1 or above its
        /// 1000 limit and a negative SkipCount.
        /// </summary>
        public int MaxResultCount { get; set; } = 10;

        public string Sorting { get; set; }
    }

    public class PagedResultDto<T>
    {
        public PagedResultDto(long totalCount, IReadOnlyList<T> items)
        {
            TotalCount = totalCount;
            Items = items;
        }

        public long TotalCount { get; }

        public IReadOnlyList<T> Items { get; }
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IReadOnlyAppService<TGetOutputDto, TGetListOutputDto, in TKey, in TGetListInput>
    {
        Task<TGetOutputDto> GetAsync(TKey id);

        Task<PagedResultDto<TGetListOutputDto>> GetListAsync(TGetListInput input);
    }

    public interface IReadOnlyAppService<TEntityDto, in TKey, in TGetListInput>
        : IReadOnlyAppService<TEntityDto, TEntityDto, TKey, TGetListInput>
    {
    }

    public interface ICrudAppService<TEntityDto, in TKey, in TGetListInput, in TCreateInput>
        : IReadOnlyAppService<TEntityDto, TKey, TGetListInput>
    {
        Task<TEntityDto> CreateAsync(TCreateInput input);

        Task<TEntityDto> UpdateAsync(TKey id, TCreateInput input);

        Task DeleteAsync(TKey id);
    }
}
