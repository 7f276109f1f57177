// Stand-in for the UNotepad build that the updater carries: the editor itself is another program.
using System;

namespace UNotepad
{
    class Program
    {
        static void Main()
        {
            Console.WriteLine("UNotepad started");
        }
    }
}
