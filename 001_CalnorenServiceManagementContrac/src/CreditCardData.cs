namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// Not marked DataContract, so all public properties, including the card number and security
    /// code, are serialized by convention. Expiration fields are strings, not numbers.
    /// </summary>
    public class CreditCardData
    {
        public string Plan { get; set; } = default!;
        public string Country { get; set; } = default!;
        public string CardNumber { get; set; } = default!;
        public string CardSecurityCode { get; set; } = default!;
        public string ExpirationMonth { get; set; } = default!;
        public string ExpirationYear { get; set; } = default!;
        public string City { get; set; } = default!;
        public string State { get; set; } = default!;
        public string HolderName { get; set; } = default!;
        public string PostalCode { get; set; } = default!;
        public string Address { get; set; } = default!;
        public int Platform { get; set; } = default!;
        public string Email { get; set; } = default!;
        public string SubmitUrl { get; set; } = default!;
    }
}
