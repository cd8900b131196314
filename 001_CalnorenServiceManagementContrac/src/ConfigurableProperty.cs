using System.ServiceModel;

namespace Calnoren.Service.Management.Contract
{
    /// <summary>
    /// Value is typed object, so each concrete runtime type must be serializable across the
    /// channel.
    /// </summary>
    public class ConfigurableProperty
    {
        public string Scope { get; set; }
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
