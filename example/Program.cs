// The start: runs the scripts on the engine stand-in, one command a line from standard input (see
// README), and prints the state after each.
using System;
using System.Linq;
using UnityEngine;

host.boot (0, args.Contains ("mobile"));
Console.WriteLine (host.state ());
for (string line; !Engine.quit && (line = Console.ReadLine ()) != null;) {
	host.command (line);
	Console.WriteLine (host.state ());
}
