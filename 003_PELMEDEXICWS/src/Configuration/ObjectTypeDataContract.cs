using System.CodeDom;
namespace PELMEDEX.ICWS.Configuration
{public enum ObjectTypeDataContract : int { None = 0,Acg = 1,Workgroup = 2,LineGroup = 3,FeedbackSurveyGroup = 4, }

}
