// Does the terminal's part and no more: loads the plugin, and unloads it when Enter is pressed.
using System;
using Plugin;

namespace Example
{
    internal static class Program
    {
        private static void Main()
        {
            using (new EntryPoint())
            {
                Console.ReadLine();
            }
        }
    }
}
