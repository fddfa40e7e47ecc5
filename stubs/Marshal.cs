// Stand-in for Marshal.FinalReleaseComObject, which under Mono throws for anything that is not a
// COM object: it releases what the ADOX stand-in holds. Compiled into the program so that it
// takes the place of mscorlib's Marshal there.
namespace System.Runtime.InteropServices
{
    public static class Marshal
    {
        public static int FinalReleaseComObject(object o)
        {
            (o as IDisposable)?.Dispose();
            return 0;
        }
    }
}
