/*
 * Drives one tile through pin, badge, text and unpin against the stubs, redirecting Console to a
 * StringWriter so checks can search what the stubs printed. The checks run in order and share the
 * stub's static pinned set. Names of failing checks go to the real console, and the failure count
 * becomes the exit code.
 */
#:project ../src/DalleLia/DalleLia.Common
using DalleLia.Common;
using Windows.Foundation;
using Windows.UI.Notifications;
using Windows.UI.Xaml;
var console = Console.Out;
var output = new StringWriter();
Console.SetOut(output);
int passed = 0, failed = 0;
void Check(string name, bool ok)
{
    if (ok)
    {
        passed++;
        return;
    }
    failed++;
    console.WriteLine(name);
}
var element = new FrameworkElement(new(10, 20), 100, 40);
var tile = new CustomSecondaryTile("milk", "Buy milk");
// The second pin must return false because the stub's static set already holds the id.
Check("pin", await tile.RequestCreation(element) && !await tile.RequestCreation(element) && output.ToString().Contains($"\"Buy milk\" at {new Rect(new(10, 20), new(100, 40))}"));
tile.PushBageNotification("3");
Check("badge", output.ToString().Contains("milk: <badge value=\"3\" />"));
tile.PushTileNotification("Buy milk", TileTemplateType.TileSquare150x150Text04, TileTemplateType.TileWide310x150Text04);
Check("text", output.ToString().Contains("milk: <tile><visual><binding template=\"TileWide310x150Text04\"><text id=\"1\">Buy milk</text></binding><binding template=\"TileSquare150x150Text04\"><text id=\"1\">Buy milk</text></binding></visual></tile>"));
var unpin = new CustomSecondaryTile("milk");
Check("unpin", await unpin.RequestDelete(element) && !await unpin.RequestDelete(element));
console.WriteLine($"{passed} passed, {failed} failed");
return failed;
