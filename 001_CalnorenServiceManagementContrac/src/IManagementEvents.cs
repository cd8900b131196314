using System.ServiceModel;

namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// Every operation is one-way, so the service does not wait for the client to handle a
    /// callback.
    /// </summary>
    [ServiceContract]
    public interface IManagementEvents
    {
        #region Connection

        [OperationContract(IsOneWay = true)]
        void OnConnectionStateChanged(ConnectionState connectionState);

        [OperationContract(IsOneWay = true)]
        void OnVirtualLocationChanged(string location);
        [OperationContract(IsOneWay = true)]
        void OnAvailableVirtualLocationsChanged(string[] locations);
        #endregion

        #region Account

        [OperationContract(IsOneWay = true)]
        void OnAccountDataChanged(AccountData account);
        #endregion

        #region Purchase

        /// <summary>
        /// Check status.IsError before reading submitResult.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnSubmittedCreditCard(ManagementOperationStatus status, CreditCardSubmitResult submitResult);

        #endregion

        /// <summary>
        /// Reply to SignIn and SignOut; match it to its request through status.Id.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnAccountOperationResult(ManagementOperationStatus status);

        [OperationContract(IsOneWay = true)]
        void OnNotificationReceived(ManagementOperationStatus status, NotificationMetadata metadata);

        [OperationContract(IsOneWay = true)]
        void OnConnectionError(ConnectionError error);

        /// <summary>
        /// Reply to GetPurchaseConfig; check status.IsError before reading the config.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnPurchaseConfigReceived(ManagementOperationStatus status, ElitePurchaseConfig elitePurchaseConfig);

        #region Verification

        /// <summary>
        /// Reply to VerifyAuth, matched through status.Id.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnVerifiedAuth(ManagementOperationStatus status);

        #endregion
    }
}
