// Sustituto (stand-in) de la interop de la biblioteca de tipos MIDAS (DataSnap), que aqui no se puede tener:
// solo la interfaz IAppServer con los siete miembros AS_ que implementa KNmDlictBD.KNmDlict.
namespace Midas
{
    #region Interface Documentation
    /// <summary>
    /// Interface De: IAppServer
    /// Descripcion: interfaz del servidor de aplicaciones que el cliente DataSnap llama por COM.
    /// </summary>
    #endregion
    public interface IAppServer
    {
        object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData);
        object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData);
        object AS_DataRequest(string ProviderName, object Data);
        object AS_GetProviderNames();
        object AS_GetParams(string ProviderName, ref object OwnerData);
        object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData);
        void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData);
    }
}
