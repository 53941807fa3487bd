/*
 * Pins a secondary tile placed by a 100 by 40 element at (10, 20), sets its badge and text, then
 * unpins it through a fresh instance holding only the id.
 */
#:project src/DalleLia/DalleLia.Common
using DalleLia.Common;
using Windows.UI.Notifications;
using Windows.UI.Xaml;
var button = new FrameworkElement(new(10, 20), 100, 40);
var tile = new CustomSecondaryTile(args[0], args[1]);
Console.WriteLine($"pin: {await tile.RequestCreation(button)}");
tile.PushBageNotification(args[2]);
tile.PushTileNotification(args[1], TileTemplateType.TileSquare150x150Text04, TileTemplateType.TileWide310x150Text04);
Console.WriteLine($"unpin: {await new CustomSecondaryTile(args[0]).RequestDelete(button)}");
