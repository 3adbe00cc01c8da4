using System;

// dotnet run --project example -- N: starts at build index N (0 by default), then plays the
// commands typed on standard input, one a line: wait S, tap NAME, drag NAME X Y.
Host host = new Host ();
host.Start (args.Length > 0 ? int.Parse (args [0]) : 0);
string line;
while ((line = Console.ReadLine ()) != null) {
	host.Run (line);
}
