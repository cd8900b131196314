using System.Runtime.Serialization;

namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// Prices and savings are preformatted strings for display, so they cannot be summed or
    /// compared numerically without parsing.
    /// </summary>
    [DataContract]
    public class ElitePurchasePlan
    {
        [DataMember] public int Bid { get; set; }
        [DataMember] public int DurationMonths { get; set; }
        [DataMember] public string DurationTitle { get; set; }
        [DataMember] public bool IsBestPrice { get; set; }
        [DataMember] public bool IsLifetime { get; set; }
        [DataMember] public bool IsMostPopular { get; set; }
        [DataMember] public string Link { get; set; }
        [DataMember] public string Plan { get; set; }
        [DataMember] public string PricePerMonth { get; set; }
        [DataMember] public string PriceTotal { get; set; }
        [DataMember] public string PriceTotalHelperText { get; set; }
        [DataMember] public string SavePerecent { get; set; }
    }
}
