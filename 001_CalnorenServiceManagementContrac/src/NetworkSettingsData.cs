using System.Runtime.Serialization;

namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// AutoOn starts non-null for local construction only, since data contract deserialization
    /// skips field initializers.
    /// </summary>
    [DataContract]
    public class NetworkSettingsData
    {
        /// <summary>
        /// Each flag enables auto-connect for one kind of network.
        /// </summary>
        [DataContract]
        public class NetworkTrigger
        {
            [DataMember] public bool UnsafeWifiHotspots;
            [DataMember] public bool SafeWifiHotspots;
            [DataMember] public bool Other;
        }
        [DataMember] public NetworkTrigger AutoOn = new NetworkTrigger();
    }
}
