/*
 * Wraps one Start-screen secondary tile and pushes updates to it. Either constructor builds the
 * tile, from an id alone or with a name and bundled images. The pin and unpin requests take a page
 * element, whose on-screen rectangle tells the system where to show its confirmation prompt. Badge
 * and tile updates build XML from system templates and send it to updaters keyed by the tile's id.
 */
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Notifications;
using Windows.UI.StartScreen;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace DalleLia.Common
{
    public class CustomSecondaryTile
    {
        private SecondaryTile _tile;
        /// <summary>
        /// Wraps only an id, so badge updates, tile updates and deletion can target a tile without
        /// setting a name or images.
        /// </summary>
        public CustomSecondaryTile(string tileId)
        {
            _tile = new SecondaryTile(tileId);
        }

        public CustomSecondaryTile(string tileId, string message)
        {
            Uri tileSqaredImageSource = new Uri("ms-appx:///Assets/Check.png");
            Uri tileWideImageSource = new Uri("ms-appx:///Assets/CheckWide.png");
            // The message is both the short and display name, the launch arguments are empty, and
            // the name shows on the square and wide sizes.
            _tile = new SecondaryTile(tileId, message, message, string.Empty, TileOptions.ShowNameOnSquare150x150Logo | TileOptions.ShowNameOnWide310x150Logo, tileSqaredImageSource, tileWideImageSource);
        }

        public async Task<bool> RequestCreation(FrameworkElement positionElement)
        {
            // The system shows its pin prompt beside this rectangle; the result reports whether
            // the tile was pinned.
            return await _tile.RequestCreateForSelectionAsync(GetCenteredElementRect(positionElement));
        }

        public void PushBageNotification(string value)
        {
            var badge = BadgeUpdateManager.GetTemplateContent(BadgeTemplateType.BadgeNumber);

            var badgeElement = (Windows.Data.Xml.Dom.XmlElement)badge.SelectSingleNode("/badge");
            badgeElement.SetAttribute("value", value);

            BadgeNotification badgeNotification = new BadgeNotification(badge);

            BadgeUpdateManager.CreateBadgeUpdaterForSecondaryTile(_tile.TileId).Update(badgeNotification);
        }


        public void PushTileNotification(string message,
            TileTemplateType squareTeamplte,
            TileTemplateType wideTeamplte)
        {
            var tileDocument = TileUpdateManager.GetTemplateContent(wideTeamplte);
            var tileTextAttributes = tileDocument.GetElementsByTagName("text");
            // Only the first text element of each template gets the message.
            tileTextAttributes[0].AppendChild(tileDocument.CreateTextNode(message));

            var squareTile = TileUpdateManager.GetTemplateContent(squareTeamplte);
            var squareTileTextAttributes = squareTile.GetElementsByTagName("text");
            squareTileTextAttributes[0].AppendChild(squareTile.CreateTextNode(message));

            // The square binding must be imported before it can join the wide document; one
            // notification then carries both sizes.
            var squareTileNode = tileDocument.ImportNode(squareTile.GetElementsByTagName("binding").Item(0), true);
            tileDocument.GetElementsByTagName("visual").Item(0).AppendChild(squareTileNode);

            var notification = new TileNotification(tileDocument);
            TileUpdateManager.CreateTileUpdaterForSecondaryTile(_tile.TileId).Update(notification);
        }

        public async Task<bool> RequestDelete(FrameworkElement parentElement)
        {
            return await _tile.RequestDeleteForSelectionAsync(GetCenteredElementRect(parentElement));
        }

        private Rect GetCenteredElementRect(FrameworkElement e)
        {
            // A null target gives the transform to the window's root, so the point is in window
            // coordinates.
            var rect = e.TransformToVisual(null);
            var xyPoint = rect.TransformPoint(new Point());

            // The rectangle starts at the element's top-left corner: an element at (100,40) sized
            // 200x50 gives Rect(100,40,200,50).
            return new Rect(xyPoint, new Size(e.ActualWidth, e.ActualHeight));
        }
    }
}
