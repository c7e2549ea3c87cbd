// Stand-in for the phone, on a terminal: starts the app and reads the user's commands from
// standard input (tap N, type TEXT, back, quit) until its end. COPTIC_DATA_URL, when set, is
// the translator's data server.
using System;
using AndroidDevice;

Coptic.Views.Translator.DataUrl = Environment.GetEnvironmentVariable("COPTIC_DATA_URL") ?? Coptic.Views.Translator.DataUrl;
var phone = Phone.Launch(Console.WriteLine);
Console.Write(phone.Screen());
string line;
while (phone.Running && (line = Console.ReadLine()) != null)
{
    var command = line.Trim();
    try
    {
        if (command == "quit")
            break;
        if (command == "back")
            phone.Back();
        else if (command.StartsWith("tap ") && int.TryParse(command.Substring(4), out var number))
            phone.Tap(number);
        else if (command.StartsWith("type "))
        {
            if (!phone.Type(command.Substring(5)))
                Console.WriteLine("(no entry has focus)");
        }
        else
        {
            Console.WriteLine("commands: tap N | type TEXT | back | quit");
            continue;
        }
    }
    catch (ArgumentOutOfRangeException e)
    {
        Console.WriteLine(e.Message);
        continue;
    }
    if (phone.Running)
        Console.Write(phone.Screen());
}
