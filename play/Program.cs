// The start: a console host for the game. It loads level 0, then reads one command a line from
// standard input and prints the log of what the player sees and hears, until the input ends:
//   tap NAME | drag NAME TARGET [SECONDS] | hold NAME SECONDS | wait SECONDS | look NAME | load LEVEL
// A line that starts with # is a comment.
using System;
using System.Globalization;

Player.output = Console.WriteLine;
Player.Load(0);
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (word.Length == 0 || word[0].StartsWith("#")) continue;
	float Number(int i) => i < word.Length ? float.Parse(word[i], CultureInfo.InvariantCulture) : 0;
	switch (word[0])
	{
		case "tap": Player.Tap(word[1]); break;
		case "drag": Player.Drag(word[1], word[2], Number(3)); break;
		case "hold": Player.Hold(word[1], Number(2)); break;
		case "wait": Player.Wait(Number(1)); break;
		case "look": Console.WriteLine(Player.Look(word[1])); break;
		case "load": Player.Load((int)Number(1)); break;
		default: Console.WriteLine("unknown command: " + line); break;
	}
}
