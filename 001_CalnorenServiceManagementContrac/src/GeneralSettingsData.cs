using System.Runtime.Serialization;

namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// Both fields are public and serialized as members.
    /// </summary>
    [DataContract]
    public class GeneralSettingsData
    {
        [DataMember] public bool RunOnWindowsLaunch;
        [DataMember] public bool PreventIpLeak;
    }
}
