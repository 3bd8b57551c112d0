namespace Common.Business.Lohn.Data.Contract
{
    /// <summary>
    /// Zyklus-Enum
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public enum Zyklus
    {
        /// <remarks/>
        Monatlich = 1,

        /// <remarks/>
        Vierteljaehrlich = 3,

        /// <remarks/>
        Halbjaehrlich = 6,

        /// <remarks/>
        Jaehrlich = 12,
    }
}
