// Stand-in for Quest.Shared.Localization of the maker's Quest.Shared assembly.
namespace Quest.Shared.Localization
{
    public interface ILocalizer<TKey, TValue>
    {
        TValue Localize(TKey key);
    }
}
