// Stand-in for the game client, not the game: CWClient.exe prints the arguments the launcher
// started it with and waits for Enter.
using System;

namespace CWClient
{
    internal class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("CWClient started with arguments: " + string.Join(" ", args));
            Console.ReadLine();
        }
    }
}
