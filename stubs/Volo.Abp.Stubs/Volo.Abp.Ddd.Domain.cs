// Stand-in for the package Volo.Abp.Ddd.Domain, which NuGet here does not serve: the exception a
// service throws for an Id that no entity has.
using System;

namespace Volo.Abp.Domain.Entities
{
    public class EntityNotFoundException : Exception
    {
        public EntityNotFoundException(Type entityType, object id)
            : base($"No {entityType.Name} has the Id {id}.")
        {
        }
    }
}
