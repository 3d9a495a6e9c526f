// The stand-in phone's start: one command a line on standard input, the screen after each.
using System;
using Device;

var phone = new Phone(Console.Out);
phone.Show();
string command;
while ((command = Console.ReadLine()) != null)
{
    if (command.StartsWith("tap "))
        phone.Tap(command.Substring(4));
    else if (command.StartsWith("type ") && command.Split(' ', 3) is var parts && parts.Length == 3 && int.TryParse(parts[1], out int n))
        phone.Type(n, parts[2]);
    phone.Show();
}
