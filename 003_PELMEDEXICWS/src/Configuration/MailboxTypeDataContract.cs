using System.CodeDom;
namespace PELMEDEX.ICWS.Configuration
{public enum MailboxTypeDataContract : int { None = 0,InteractionMessageStore = 1,ImapSmtp = 2,GenericProvider = 3, }

}
