/*
 * Reads the embedded "UNotepad.exe" manifest resource and returns its bytes, reloading the
 * resource on every property access.
 */
using System.IO;

namespace UNotepad_Updater
{
    static class Resources
    {
        public static byte[] UNotepad
        {
            get
            {
                using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("UNotepad.exe"))
                using (var bytes = new MemoryStream())
                {
                    stream.CopyTo(bytes);
                    // ToArray returns a new array each time, so callers never share or alter one
                    // another's copy.
                    return bytes.ToArray();
                }
            }
        }
    }
}
