namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// Liefert das LohnFirma-Schema.
    /// </summary>
    public interface ILohnFirmaXsdDataProvider
    {
    }
}
