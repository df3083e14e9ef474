// Stand-in for the `Nanoid.Nanoid` entry point of the Nanoid package's 2.x line, which the code calls.
// NuGet serves only Nanoid 3.1.0, whose class is `NanoidDotNet.Nanoid`: this hands each call on to it.
namespace Nanoid
{
    public static class Nanoid
    {
        public static string Generate(string alphabet = NanoidDotNet.Nanoid.Alphabets.Default, int size = 21)
        {
            return NanoidDotNet.Nanoid.Generate(alphabet, size);
        }
    }
}
