using System;
using System.Linq;
using UnityEngine;

// Plays Level1 from lines of KEY[+KEY...] FRAMES, or - FRAMES for no key, and prints its status after each.
var level = new Level1();
string line;
while ((line = Console.ReadLine()) != null)
{
    try
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length != 2 || !int.TryParse(words[1], out int frames))
            throw new FormatException("expected KEY[+KEY...] FRAMES or - FRAMES");
        level.Play(frames, words[0] == "-" ? new KeyCode[0] : words[0].Split('+').Select(Key).ToArray());
        Console.WriteLine(level.Status());
    }
    catch (FormatException e)
    {
        Console.WriteLine($"cannot read '{line}': {e.Message}");
    }
}

static KeyCode Key(string name) => Enum.TryParse(name, out KeyCode key) && Enum.IsDefined(key) ? key : throw new FormatException("unknown key " + name);
