// The host's part: starts the game and reads typed commands from standard input (see README.md).
using System;

public static class Program
{
    public static void Main()
    {
        Console.WriteLine("hair salon: click NAME, down X Y, hold X Y [N], up X Y, wait N, show");
        new Host().Run(Console.In);
    }
}
