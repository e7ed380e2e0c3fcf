/*
 * Read-only text and credit data for a game's picture. Header and text are localized, while
 * author, source, license and url are plain strings; Exists, HasAttribution and HasUrl are
 * separate flags.
 */
using Wellelor.Play.Localization.Text;

namespace Wellelor.Pelleria.Model.Game
{
    public interface IImageInfoModel
    {
        bool Exists { get; }

        LocalizedString Header { get; }

        LocalizedString Text { get; }

        string AttributionTitle { get; }

        string Author { get; }

        string AuthorSrc { get; }

        string OriginalImageSrc { get; }

        string License { get; }

        bool HasAttribution { get; }

        bool HasUrl { get; }

        string Url { get; }
    }
}
