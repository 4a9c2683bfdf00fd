// The example that plays Visual Studio's part: it hosts one SharePoint project and reads the user's commands.
using System;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Printed at start and again after any line that matches no command.
        /// </summary>
        private const string Commands = "Commands: add <name> | rename <name> <new name> | siteurl <url> | remove <name> | quit";

        /// <summary>
        /// The wizard shows Windows Forms dialogs on this thread, and Windows Forms expects a
        /// single-threaded apartment.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Example.exe <project folder> <site url>");
                // Exit code 2 means the arguments were wrong. Both the end of input and quit
                // return 0.
                return 2;
            }
            // An invalid or relative URL throws UriFormatException here, outside the loop's catch,
            // and ends the process.
            var host = new Host(args[0], new Uri(args[1]));
            foreach (var type in host.ProjectService.ProjectItemTypes.Values)
            {
                Console.WriteLine("Loaded the item type {0} ({1})", type.Id, type.Name);
            }
            Console.WriteLine(Commands);

            string line;
            // ReadLine returns null at the end of input, which ends the session like quit.
            while ((line = Console.ReadLine()) != null)
            {
                // Runs of spaces are dropped, so "  add   Ribbon1 " gives ["add", "Ribbon1"].
                // Names therefore cannot contain spaces.
                var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    // The key pairs the command with the word count, so "rename A B" gives "rename
                    // 3". A wrong count or an unknown or differently cased command falls to
                    // default.
                    switch (words.Length == 0 ? "" : words[0] + " " + words.Length)
                    {
                        case "":
                            break;
                        case "add 2":
                            var files = host.Add(words[1]);
                            Console.WriteLine(files == null ? "The wizard was cancelled; nothing was added." : "Added " + words[1] + ":");
                            // After a cancel, files is null and the empty array skips the loop.
                            foreach (var file in files ?? new string[0])
                            {
                                Console.WriteLine("  " + file);
                            }
                            break;
                        case "rename 3":
                            host.Rename(words[1], words[2]);
                            break;
                        case "siteurl 2":
                            // The setter raises the project's PropertyChanged. A malformed URL is
                            // caught below.
                            host.Project.SiteUrl = new Uri(words[1]);
                            break;
                        case "remove 2":
                            host.Remove(words[1]);
                            break;
                        case "quit 1":
                            return 0;
                        default:
                            Console.WriteLine(Commands);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure of a command is reported, and the loop goes on reading.
                    Console.WriteLine("Error: " + ex.Message);
                }
            }
            return 0;
        }
    }
}
