// Phone stand-in: the start. `dotnet run --project stubs/Phone [--notification NAME]` starts the
// app as the phone would and runs each line of standard input as a command; end of input quits.
using System;

var stdout = Console.Out;
string notification = null;
for (var i = 0; i + 1 < args.Length; i++)
    if (args[i] == "--notification")
        notification = args[i + 1];

var phone = Phone.PhoneHost.Start(notification);
string line;
while ((line = Console.ReadLine()) != null)
{
    stdout.Write("> " + line + "\n" + phone.Run(line));
    stdout.Flush();
    if (line.Trim() == "quit")
        return;
}
phone.Run("quit");
