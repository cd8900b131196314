using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.Text;
using Calnoren.Service.Management.Contract;

/// <summary>
/// Describes the duplex management contract as WCF sees it, then sends an ElitePurchaseConfig
/// through DataContractSerializer and back.
/// </summary>
class Program
{
    static void Main()
    {
        ContractDescription contract = ContractDescription.GetContract(typeof(IManagementChannel));
        Console.WriteLine("{0}, callback {1}", contract.Name, contract.CallbackContractType.Name);
        foreach (OperationDescription operation in contract.Operations) {
            bool callback = operation.Messages[0].Direction == MessageDirection.Output;
            Console.WriteLine("  {0}{1}{2}", callback ? "callback " : "", operation.Name, operation.IsOneWay ? " (one-way)" : "");
        }

        var config = new ElitePurchaseConfig {
            Country = "FR",
            Countries = new Dictionary<string, string> { { "FR", "France" }, { "DE", "Germany" } },
            SelectedCreditCardPlan = 1,
            CreditCardPlans = new Dictionary<int, ElitePurchasePlan> {
                { 1, new ElitePurchasePlan { Bid = 1, DurationMonths = 1, DurationTitle = "1 month", PricePerMonth = "12.99" } },
                { 12, new ElitePurchasePlan { Bid = 12, DurationMonths = 12, DurationTitle = "1 year", PricePerMonth = "6.49", IsBestPrice = true } },
            },
            PaypalPlans = new Dictionary<int, ElitePurchasePlan>(),
        };
        var serializer = new DataContractSerializer(typeof(ElitePurchaseConfig));
        var stream = new MemoryStream();
        serializer.WriteObject(stream, config);
        Console.WriteLine(Encoding.UTF8.GetString(stream.ToArray()));
        stream.Position = 0;
        var back = (ElitePurchaseConfig)serializer.ReadObject(stream);
        foreach (KeyValuePair<int, ElitePurchasePlan> plan in back.CreditCardPlans) {
            Console.WriteLine("plan {0}: {1}, {2} a month{3}", plan.Key, plan.Value.DurationTitle, plan.Value.PricePerMonth, plan.Value.IsBestPrice ? ", best price" : "");
        }
    }
}
