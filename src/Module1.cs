/*
 * Reverses a per-character XOR with key n, but only for callers in the same assembly; any other
 * caller gets null.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.Reflection;
internal class Module1
{
    [DllImport("kernel32.dll", EntryPoint = "VirtualProtect")]
    private static extern unsafe bool VirtualProtect(byte* lpAddress, int dwSize, uint flNewProtect, ref uint lpflOldProtect);
    public static string SERT(string e, int n)
    {
        if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName) {

            var code = new StringBuilder();
            var source = e;
            for (int i = 0; i < source.Length; i++)
            {
                char c = source[i];
                // c ^ n is an int, and the cast to char keeps only its low 16 bits, so only the
                // key's low 16 bits matter.
                code.Append((char)(c ^ n));
            }
            return code.ToString();
        }

        return null;
    }
}
