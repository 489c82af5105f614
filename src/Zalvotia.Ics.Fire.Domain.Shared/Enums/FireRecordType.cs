namespace Zalvotia.Ics.Fire.Enums
{
    /// <summary>
    /// 记录类型: the kinds of record a fire panel reports.
    /// </summary>
    public enum FireRecordType
    {
        /// <summary>
        /// 火警
        /// </summary>
        FireAlarm = 1,

        /// <summary>
        /// 故障
        /// </summary>
        Fault = 2
    }
}
