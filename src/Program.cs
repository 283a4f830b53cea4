/*
 * Runs the knight's-tour search once, then waits for console input.
 */
using System;
namespace Horse
{
    class Program
    {
        static void Main(string[] args)
        {
            othercsHorse horse = new othercsHorse();
            horse.Start();
            Console.Read();
        }
    }
}
