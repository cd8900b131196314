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
        [DataMember] public int Bid { get; set; } = default!;
        [DataMember] public int DurationMonths { get; set; } = default!;
        [DataMember] public string DurationTitle { get; set; } = default!;
        [DataMember] public bool IsBestPrice { get; set; } = default!;
        [DataMember] public bool IsLifetime { get; set; } = default!;
        [DataMember] public bool IsMostPopular { get; set; } = default!;
        [DataMember] public string Link { get; set; } = default!;
        [DataMember] public string Plan { get; set; } = default!;
        [DataMember] public string PricePerMonth { get; set; } = default!;
        [DataMember] public string PriceTotal { get; set; } = default!;
        [DataMember] public string PriceTotalHelperText { get; set; } = default!;
        [DataMember] public string SavePerecent { get; set; } = default!;
    }
}
