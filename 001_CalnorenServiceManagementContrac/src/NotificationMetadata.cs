using System;

namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// No DataContract attribute, so all public properties go over the wire by convention.
    /// </summary>
    public class NotificationMetadata
    {
        public bool External { get; set; }
        public bool Center { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string Position { get; set; }
        public string MessageId { get; set; }
        public string Uri { get; set; }
    }
}
