namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// Not marked DataContract, so all public properties, including the card number and security
    /// code, are serialized by convention. Expiration fields are strings, not numbers.
    /// </summary>
    public class CreditCardData
    {
        public string Plan { get; set; }
        public string Country { get; set; }
        public string CardNumber { get; set; }
        public string CardSecurityCode { get; set; }
        public string ExpirationMonth { get; set; }
        public string ExpirationYear { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string HolderName { get; set; }
        public string PostalCode { get; set; }
        public string Address { get; set; }
        public int Platform { get; set; }
        public string Email { get; set; }
        public string SubmitUrl { get; set; }
    }
}
