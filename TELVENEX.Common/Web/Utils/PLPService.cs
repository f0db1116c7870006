namespace TELVENEX.Common.Web.Utils
{
    /// <summary>
    /// The PLP goods-in and goods-out service functions; a member's name is the function's name.
    /// It lives here, not in TELVENEX.ServicesAgent, where TELVENEX.ServicesAgent.PLPService is a
    /// namespace that the models import.
    /// </summary>
    public enum PLPService
    {
        PrdStockIn_Normal,
        NewBinByMatLabel,
        PrdStockIn_DZ,
        PrdStockOut
    }
}
