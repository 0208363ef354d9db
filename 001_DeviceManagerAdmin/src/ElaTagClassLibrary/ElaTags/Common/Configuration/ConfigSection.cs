using System.Collections.Generic;

namespace ElaTagClassLibrary.ElaTags.Common.Configuration
{
    /// <summary>
    /// One configuration of a tag (Bluetooth, iBeacon, Wirepas, ...): its parameters by name, in the
    /// tag's order.
    /// </summary>
    public class ConfigSection : Dictionary<string, ConfigParameter>
    {
    }
}
