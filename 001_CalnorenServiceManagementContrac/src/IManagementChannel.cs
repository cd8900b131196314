using System;
using System.ServiceModel;

namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// Reported through GetConnectionState and OnConnectionStateChanged.
    /// </summary>
    public enum ConnectionState
    {
        Disconnected,
        Connecting,
        Connected,
        Disconnecting,
    }
    public enum ConnectionError
    {
        Generic
    }

    /// <summary>
    /// Duplex contract: the client must supply an IManagementEvents callback when it opens the
    /// channel.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IManagementEvents))]
    public interface IManagementChannel
    {
        #region General

        /// <summary>
        /// Callbacks reach this client only after it subscribes.
        /// </summary>
        [OperationContract]
        void SubscribeToEvents();
        [OperationContract]
        void UnsubscribeFromEvents();
        #endregion

        #region Connection

        /// <summary>
        /// One-way, so it returns before the connection is made; progress comes back through
        /// OnConnectionStateChanged.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Connect();
        [OperationContract(IsOneWay = true)]
        void ConnectTo(string location);
        [OperationContract(IsOneWay = true)]
        void Disconnect();
        [OperationContract]
        ConnectionState GetConnectionState();
        #endregion

        #region VirtualLocations

        [OperationContract]
        string[] GetAvailableVirtualLocations();
        [OperationContract]
        string GetVirtualLocation();
        [OperationContract]
        void SetVirtualLocation(string location);
        #endregion

        #region Authentication

        /// <summary>
        /// One-way; the result arrives through a callback carrying a ManagementOperationStatus, so
        /// operationId ties the reply to this request.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SignIn(SignInInfo info, Guid operationId);
        [OperationContract(IsOneWay = true)]
        void SignOut(Guid operationId);
        [OperationContract(IsOneWay =true)]
        void VerifyAuth(Guid operationId);
        
        #endregion
        #region Purchasing
        /// <summary>
        /// One-way; the result arrives in OnPurchaseConfigReceived.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void GetPurchaseConfig(Guid operationId);

        [OperationContract(IsOneWay = true)]
        void RequestPurchaseNotification(Guid operationId);

        #endregion

        #region Configuration

        [OperationContract]
        ConfigurableProperty[] GetAdvancedConfiguration();
        /// <summary>
        /// Two-way, so errors from the service surface to the caller as faults.
        /// </summary>
        [OperationContract]
        void UpdateConfiguration(ConfigurableProperty[] properties);

        [OperationContract]
        GeneralSettingsData GetGeneralSettings();
        [OperationContract]
        void SetGeneralSettings(GeneralSettingsData settings);

        [OperationContract]
        NetworkSettingsData GetNetworkSettings();
        [OperationContract]
        void SetNetworkSettings(NetworkSettingsData settings);
        #endregion

        #region AccountData

        [OperationContract]
        AccountData GetAccountData();
        #endregion

        #region Bandwidth

        [OperationContract]
        BandwithData GetBandwithData();

        #endregion

        [OperationContract]
        string GetVersion();

        /// <summary>
        /// One-way, so failures are not reported back to the caller.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void TrackEvent(string eventName, string eventBody);

        /// <summary>
        /// One-way; the outcome arrives in OnSubmittedCreditCard with the same operationId.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SubmitCreditCard(Guid operationId, CreditCardData creditCardData);
        
    }
}
