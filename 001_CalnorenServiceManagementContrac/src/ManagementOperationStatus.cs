using System;
using System.Runtime.Serialization;

namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// Id defaults to a new Guid per instance; a reply must set it to the caller's operationId to
    /// match its request.
    /// </summary>
    [DataContract]
    public class ManagementOperationStatus
    {
        [DataMember] public Guid Id { get; set; } = Guid.NewGuid();
        [DataMember] public bool IsError { get; set; }
        [DataMember] public string ErrorText { get; set; } = string.Empty;
    }
}
