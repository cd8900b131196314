using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// CreditCardPlans and PaypalPlans are keyed by int; the Selected plan values are ints of the
    /// same kind and are not checked against the keys here.
    /// </summary>
    [DataContract]
    public class ElitePurchaseConfig
    {
        [DataMember] public Dictionary<string, string> Countries { get; set; }
        [DataMember] public string Country { get; set; }
        [DataMember] public string SubmitUrl { get; set; }

        [DataMember] public int PaymentMethod { get; set; }

        [DataMember] public int SelectedCreditCardPlan { get; set; }
        [DataMember] public int SelectedPaypalPlan { get; set; }

        [DataMember] public int Platform { get; set; }

        [DataMember] public Dictionary<int, ElitePurchasePlan> CreditCardPlans { get; set; }

        [DataMember] public Dictionary<int, ElitePurchasePlan> PaypalPlans { get; set; }
    }
}
