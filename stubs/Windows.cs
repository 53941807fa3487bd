// Stands in for Windows (the Start screen, tile and badge notifications, XAML layout):
// keeps pinned tiles in memory and prints what a tile would show.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Data.Xml.Dom;
using Windows.Foundation;
namespace Windows.Foundation
{
    public record struct Point(double X, double Y);
    public record struct Size(double Width, double Height);
    public record struct Rect(Point Point, Size Size);
}
namespace Windows.UI.Xaml
{
    public record FrameworkElement(Point Position, double ActualWidth, double ActualHeight)
    {
        /// <summary>
        /// This stub ignores the visual argument and always yields the element's own Position as
        /// the offset, unlike UWP, which computes the transform relative to the given visual.
        /// </summary>
        public Media.GeneralTransform TransformToVisual(FrameworkElement visual) => new(Position);
    }
}
namespace Windows.UI.Xaml.Media
{
    public class GeneralTransform(Point offset)
    {
        public Point TransformPoint(Point point) => new(point.X + offset.X, point.Y + offset.Y);
    }
}
namespace Windows.UI.StartScreen
{
    [Flags]
    public enum TileOptions
    {
        ShowNameOnSquare150x150Logo = 1,
        ShowNameOnWide310x150Logo = 2
    }
    public class SecondaryTile(string tileId, string displayName = null)
    {
        private static readonly HashSet<string> _pinned = [];
        /// <summary>
        /// This stub drops shortName, arguments, options and both logo URIs and keeps only the id
        /// and display name, unlike the UWP class, which stores them as tile properties.
        /// </summary>
        public SecondaryTile(string tileId, string shortName, string displayName, string arguments, TileOptions options, Uri square150x150Logo, Uri wide310x150Logo) : this(tileId, displayName)
        {
        }
        public string TileId => tileId;
        public Task<bool> RequestCreateForSelectionAsync(Rect selection)
        {
            Console.WriteLine($"pin {tileId} \"{displayName}\" at {selection}");
            return Task.FromResult(_pinned.Add(tileId));
        }
        public Task<bool> RequestDeleteForSelectionAsync(Rect selection) => Task.FromResult(_pinned.Remove(tileId));
    }
}
namespace Windows.Data.Xml.Dom
{
    public class XmlDocument : System.Xml.XmlDocument
    {
        public XmlDocument(string xml) => LoadXml(xml);
        public override System.Xml.XmlElement CreateElement(string prefix, string localName, string namespaceURI) => new XmlElement(prefix, localName, namespaceURI, this);
    }
    public class XmlElement(string prefix, string localName, string namespaceURI, XmlDocument document) : System.Xml.XmlElement(prefix, localName, namespaceURI, document);
}
namespace Windows.UI.Notifications
{
    public enum BadgeTemplateType
    {
        BadgeNumber
    }
    public enum TileTemplateType
    {
        TileSquare150x150Text04,
        TileWide310x150Text04
    }
    public record Notification(XmlDocument Content);
    public record BadgeNotification(XmlDocument Content) : Notification(Content);
    public record TileNotification(XmlDocument Content) : Notification(Content);
    public class Updater(string tileId)
    {
        public void Update(Notification notification) => Console.WriteLine($"{tileId}: {notification.Content.OuterXml}");
    }
    public static class BadgeUpdateManager
    {
        public static XmlDocument GetTemplateContent(BadgeTemplateType type) => new("<badge value=\"\"/>");
        public static Updater CreateBadgeUpdaterForSecondaryTile(string tileId) => new(tileId);
    }
    public static class TileUpdateManager
    {
        public static XmlDocument GetTemplateContent(TileTemplateType type) => new($"<tile><visual><binding template=\"{type}\"><text id=\"1\"/></binding></visual></tile>");
        public static Updater CreateTileUpdaterForSecondaryTile(string tileId) => new(tileId);
    }
}
