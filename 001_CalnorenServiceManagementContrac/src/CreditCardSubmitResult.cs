using System.Runtime.Serialization;

namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// Carried alongside a ManagementOperationStatus in OnSubmittedCreditCard.
    /// </summary>
    [DataContract]
    public class CreditCardSubmitResult
    {
        [DataMember] public bool IsSuccess { get; set; }
    }
}
