/*
 * Mapperly generates these partial methods at build time. ToDto builds a new DTO from an entity,
 * while CopyTo writes the input's fields into an entity the caller already holds.
 */
using Riok.Mapperly.Abstractions;
using Zalvotia.Ics.Fire.Clients;
using Zalvotia.Ics.Fire.Clients.Dtos;
using Zalvotia.Ics.Fire.Records;
using Zalvotia.Ics.Fire.Records.Dtos;

namespace Zalvotia.Ics.Fire
{
    /// <summary>
    /// Copies the fields of the same names between the entities and their DTOs.
    /// </summary>
    [Mapper(RequiredMappingStrategy = RequiredMappingStrategy.None)]
    public static partial class FireApplicationMapper
    {
        /// <summary>
        /// Because of RequiredMappingStrategy.None, members without a partner are left at their
        /// defaults and raise no build warning. FireAlertRecordDto's ClientName and NodeName, for
        /// example, stay null here.
        /// </summary>
        public static partial FireClientDto ToDto(this FireClient client);

        /// <summary>
        /// The client and node inputs have no Id, so the entity keeps its own key.
        /// </summary>
        public static partial void CopyTo(this CreateUpdateFireClientDto input, FireClient client);

        public static partial FireClientNodeDto ToDto(this FireClientNode node);

        public static partial void CopyTo(this CreateUpdateFireClientNodeDto input, FireClientNode node);

        public static partial FireAlertRecordDto ToDto(this FireAlertRecord record);

        public static partial void CopyTo(this CloseFireAlertRecordDto input, FireAlertRecord record);
    }
}
