/*
 * Panel row in the FireClients table. Its Code is what alarm records carry as DeviceNo.
 */
using System;

namespace Zalvotia.Ics.Fire.Clients
{
    /// <summary>
    /// 业务单位: a fire-alarm panel.
    /// </summary>
    public class FireClient
    {
        /// <summary>
        /// EF Core takes Id as the key by convention, and lookups by Guid find rows through it.
        /// </summary>
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public string SmsPhoneNumbers { get; set; }

        public string Remark { get; set; }

        public string MapImgUrl { get; set; }

        public string VoiceNo { get; set; }

        public Guid? MessageCenterGroupId { get; set; }
    }
}
