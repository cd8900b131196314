using System.Runtime.Serialization;

namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// Password travels as a plain string field in this contract.
    /// </summary>
    [DataContract]
    public class SignInInfo
    {
        [DataMember] public string Username { get; set; }
        [DataMember] public string Password { get; set; }
    }
}
