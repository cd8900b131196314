namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// Has no DataContract attribute, so every public read-write property is serialized by
    /// convention.
    /// </summary>
    public class BandwithData
    {
        public ulong Rx { get; set; }
        public ulong Tx { get; set; }
    }
}
