using System;
using System.Globalization;

// dotnet run --project example -- LEVEL GAP: LEVEL 1 to 5 (default 1), GAP the distance between the
// fighters at the start (default 5). Each input line is a button's name, a screen point "X Y" to
// tap, or a number of seconds to let pass; a status line follows each.
var culture = CultureInfo.InvariantCulture;
Stage.gap = args.Length > 1 ? float.Parse(args[1], culture) : 5;
if (!Stage.Load(args.Length > 0 ? int.Parse(args[0]) : 1)) return;
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    bool going = true;
    if (words.Length == 2)
        going = Stage.Tap(float.Parse(words[0], culture), float.Parse(words[1], culture));
    else if (words.Length == 1 && float.TryParse(words[0], NumberStyles.Float, culture, out var seconds))
        going = Stage.Wait(seconds);
    else if (words.Length == 1)
        going = Stage.Press(words[0]);
    if (!going) return;
    Console.WriteLine(Stage.Status());
}
