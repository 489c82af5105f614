using System;

namespace Zalvotia.Ics.Fire.Clients.Dtos
{
    /// <summary>
    /// Input used by both create and update of a panel.
    /// </summary>
    [Serializable]
    public class CreateUpdateFireClientDto
    {
        public string Name { get; set; }//——报警器名称--
        public string Code { get; set; }//——报警器编号--
        /// <summary>
        /// Phone numbers for SMS notice are kept in one string.
        /// </summary>
        public string SmsPhoneNumbers { get; set; }//——短信通知号码
        public string Remark { get; set; }//——备注
        public string MapImgUrl { get; set; }//——位置示意图
        public string VoiceNo { get; set; }//语音编号
    }
}
