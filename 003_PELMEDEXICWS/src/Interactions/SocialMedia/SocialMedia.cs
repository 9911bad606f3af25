/*
 * Two single-property interfaces that let a method accept any type exposing a Content or a From
 * value.
 */
namespace PELMEDEX.ICWS.Interactions.SocialMedia
{
    public interface IContentObject
    {
        ContentDataContract Content { get; set; }
    }

    public interface IFromObject
    {
        FromDataContract From { get; set; }
    }
}
