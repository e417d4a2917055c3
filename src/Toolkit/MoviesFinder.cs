/*
 * Minimal finder service whose factory ignores its arguments and returns a new instance.
 */
namespace MoviesFinder;

public class FinderServiceX
{
    public static FinderServiceX Create(string userId, string profileId) => new();
}

public class CollectionPlaylist
{
}
