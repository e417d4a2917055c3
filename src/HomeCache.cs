/*
 * Static holders for people and collection playlists, shared across pages.
 */
using MoviesFinder;

namespace WhisperUI;

public static class HomeCache
{
    public static dalnefen.Toolkit14.People[] Peoples { get; set; }

    public static CollectionPlaylist[] CollectionPlaylistPlaylists { get; set; }
}
