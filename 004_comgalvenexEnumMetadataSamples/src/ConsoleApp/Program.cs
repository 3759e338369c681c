/*
 * Entry point for the console demo; it runs every demo, then waits for input.
 */
using com.galvenex.EnumMetadata.Demo;
using System;

namespace ConsoleApp
{
    class Program
    {
        static void Main(string[] args)
        {
            EnumMetadataDemo.RunAll();

            Console.WriteLine("Press any key to exit.");
            Console.ReadLine();
        }
    }
}
