/*
 * Replaces the UNotepad executable: Install repeatedly kills every process named UNotepad until
 * none remain, overwrites the file with embedded bytes, then launches it. Main blocks on Install,
 * then waits for a key.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace UNotepad_Updater
{
    class Program
    {
        /// <summary>
        /// Resolved against the current working directory, not the updater's own folder.
        /// </summary>
        static string InstallPath { get; set; } = Path.GetFullPath(@".\UNotepad.exe");

        static void Main(string[] args)
        {
            Install().Wait();
            Console.ReadKey(true);
        }

        static async Task KillUNotepadProcess()
        {
            var processes = System.Diagnostics.Process.GetProcessesByName("UNotepad");
            foreach(var p in processes)
            {
                try
                {
                    // Each kill waits one second first, so a pass over three processes takes about
                    // three seconds.
                    await Task.Delay(1000);
                    p.Kill();
                }
                catch { }
            }
        }

        static async Task Install()
        {
            Console.WriteLine("Waiting for closing all UNotepad processes...");
            // Kill failures are swallowed, so this recheck keeps retrying until no matching
            // process is left.
            while(System.Diagnostics.Process.GetProcessesByName("UNotepad").Length != 0){
                await KillUNotepadProcess();
            }
            Console.WriteLine("Starting updating UNotepad...");
            if (File.Exists(InstallPath))
                File.Delete(InstallPath);
            File.WriteAllBytes(InstallPath, Resources.UNotepad);
            Console.WriteLine("Install Complete!");
            Console.WriteLine("Starting UNotepad...");
            try
            {
                // Launch failures are ignored, so the install still counts as complete.
                System.Diagnostics.Process.Start(InstallPath);
            }
            catch { }
            await Task.Delay(2000);

        }
    }
}
