using System.CodeDom;
namespace PELMEDEX.ICWS.Configuration
{public enum MediaTypeDataContract : int { Invalid = 0,Call = 1,Chat = 2,Email = 3,Generic = 4,Callback = 5,WorkItem = 6,SocialDirectMessage = 7,SocialConversation = 8, }

}
