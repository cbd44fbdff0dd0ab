// Stand-in for the outside date and time provider package, which cannot be had here. The rules
// library only holds and hands on the provider; it calls none of its members, so none are given.
namespace BELBEFEN.DC.DateTimeProvider.Interface
{
    public interface IDateTimeProvider
    {
    }
}
