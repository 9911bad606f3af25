/*
 * Enums naming the choices used by system-wide configuration, each numbered by declaration order
 * from 0.
 */
namespace PELMEDEX.ICWS.Configuration.System
{
    public enum ActionTypeDataContract
    {
		Dde,
		CustomScreenPop,
		WebBrowserScreenPop
    }

    public enum AttendantOverrideTypeDataContract
    {
		Allow,
		Restrict,
		Disallow
    }

    public enum DataSourceSubTypeDataContract
    {
        Db2,
        Informix,
        Ingres,
        Oracle,
        MsAccess,
        MsSql,
        Sybase,
        /// <summary>
        /// Other sits at 7 among the named sources, so the members after it hold values 8 to 15;
        /// inserting a member before Other renumbers all of those.
        /// </summary>
        Other,
        IPlanet,
        OpenLdap,
        ActiveDirectory,
        MsOutlook,
        MsExchange,
        PelmedexTextFile,
        ThinkDirectMarketing,
        RediConnect
    }
    
    public enum DataSourceTypeDataContract
    {
        Jdbc,
        JdbcOdbc,
        Ldap,
        Mapi,
        Odbc,
        WhitePages
    }

    public enum DestinationTypeDataContract
    {
		User,
		Workgroup,
		Station
    }

    public enum ImageMimeTypeDataContract
    {
		None,
		TIFF,
		JPEG,
		PNG
    }

    public enum PopupTypeDataContract
    {
		New,
		Tab
    }
    
    public enum SubstitutionTypeDataContract
    {
        /// <summary>
        /// None is 0, so an unset substitution reads as None; Replace is 1 and Prefix is 2.
        /// </summary>
        None,
		Replace,
		Prefix
    }

    public enum SystemMailboxTypeDataContract
    {
        None,
        Exchange,
        Notes,
        InteractionMessageStore,
        GroupWise,
        Ldap,
        Smtp,
        Imap
    }
}
