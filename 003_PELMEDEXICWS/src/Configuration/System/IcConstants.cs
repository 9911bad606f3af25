namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Constants shared by the configuration system data contracts: the data contract namespace
    /// named in their [DataContract] attributes, in the form of their "__type" values.
    /// </summary>
    public static class IcConstants
    {
        public const string ConfigurationSystemNamespace = "urn:pelmedex.com:configuration.system";
    }
}
