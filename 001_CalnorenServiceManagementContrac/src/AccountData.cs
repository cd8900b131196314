using System.Runtime.Serialization;

namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// Sent whole to event subscribers and returned by GetAccountData; fields are public and
    /// serialized directly.
    /// </summary>
    [DataContract]
    public class AccountData
    {
        [DataMember] public string UserName;
        [DataMember] public string AccountType;
        [DataMember] public int DaysRemaining;
        [DataMember] public bool IsAnonymous;
        [DataMember] public bool IsUnlimited;
    }
}
