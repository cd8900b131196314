using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using Calnoren.Service.Management.Contract;
using Xunit;

public class ContractTests
{
    [Fact]
    public void DuplexContractDescribesCallbackAndOneWayOperations()
    {
        ContractDescription contract = ContractDescription.GetContract(typeof(IManagementChannel));
        Assert.Equal(typeof(IManagementEvents), contract.CallbackContractType);
        var oneWay = contract.Operations.Where(o => o.IsOneWay && o.Messages.All(m => m.Direction == MessageDirection.Input)).Select(o => o.Name).OrderBy(n => n);
        Assert.Equal(new[] { "Connect", "ConnectTo", "Disconnect", "GetPurchaseConfig", "RequestPurchaseNotification",
            "SignIn", "SignOut", "SubmitCreditCard", "TrackEvent", "VerifyAuth" }, oneWay);
        // 25 operations of the channel and the 10 of its callback contract.
        Assert.Equal(35, contract.Operations.Count);
        var events = ContractDescription.GetContract(typeof(IManagementEvents)).Operations;
        Assert.Equal(10, events.Count);
        Assert.All(events, o => Assert.True(o.IsOneWay));
    }

    static T RoundTrip<T>(T value)
    {
        var serializer = new DataContractSerializer(typeof(T));
        using (var stream = new MemoryStream()) {
            serializer.WriteObject(stream, value);
            stream.Position = 0;
            return (T)serializer.ReadObject(stream);
        }
    }

    [Fact]
    public void DataContractsRoundTrip()
    {
        var config = RoundTrip(new ElitePurchaseConfig {
            Countries = new Dictionary<string, string> { { "FR", "France" } },
            SelectedCreditCardPlan = 12,
            CreditCardPlans = new Dictionary<int, ElitePurchasePlan> { { 12, new ElitePurchasePlan { DurationMonths = 12, PriceTotal = "$29.99", IsBestPrice = true } } },
            PaypalPlans = new Dictionary<int, ElitePurchasePlan>(),
        });
        Assert.Equal("France", config.Countries["FR"]);
        Assert.Equal("$29.99", config.CreditCardPlans[12].PriceTotal);
        Assert.True(config.CreditCardPlans[12].IsBestPrice);
        Assert.Empty(config.PaypalPlans);

        var network = RoundTrip(new NetworkSettingsData { AutoOn = { UnsafeWifiHotspots = true } });
        Assert.True(network.AutoOn.UnsafeWifiHotspots);
        Assert.False(network.AutoOn.Other);

        var card = RoundTrip(new CreditCardData { CardNumber = "4111", Platform = 3 });
        Assert.Equal("4111", card.CardNumber);
        Assert.Equal(3, card.Platform);
        Assert.Equal("x", RoundTrip(new ConfigurableProperty { Name = "n", Value = "x" }).Value);
        var status = new ManagementOperationStatus { IsError = true, ErrorText = "failed" };
        Assert.Equal(status.Id, RoundTrip(status).Id);
    }
}
