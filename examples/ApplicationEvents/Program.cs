// Receives Outlook application events: NewMailEx, ItemSend (whose handler may cancel the send) and Quit.
// Outlook is the stand-in from stubs/Outlook, which fires the events with the values given on the command line:
//   dotnet run --project examples/ApplicationEvents -- <new mail entry IDs> <subject of the item sent>
using System;
using Microsoft.Office.Interop.Outlook;
using OutlookStandIn;

string entryIds = args.Length > 0 ? args[0] : "0000AB12,0000AB13";
string subject = args.Length > 1 ? args[1] : "";

var application = new OutlookObject(typeof(ApplicationEvents_11));
// What ((ApplicationEvents_11_Event)application) does with a real Outlook Application object.
var events = ComEvents.Of<ApplicationEvents_11_Event>(application);

events.NewMailEx += ids => Console.WriteLine($"NewMailEx: new mail, entry IDs {ids}");
events.ItemSend += (object item, ref bool cancel) =>
{
    cancel = string.IsNullOrWhiteSpace((string)item);
    Console.WriteLine($"ItemSend: \"{item}\" {(cancel ? "has no subject: send cancelled" : "may be sent")}");
};
events.Quit += () => Console.WriteLine("Quit: Outlook is closing");

application.Fire(64181, entryIds);
object[] sent = application.Fire(61442, subject, false);
Console.WriteLine($"Outlook got Cancel = {sent[1]}");
application.Fire(61447);
