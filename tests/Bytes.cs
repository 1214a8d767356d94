using System.Linq;

// Builds test packets from the fields that an RFC lays out.
static class Bytes
{
    public static byte[] Of(params int[] values)
    {
        return values.Select(v => (byte)v).ToArray();
    }

    public static byte[] Cat(params byte[][] parts)
    {
        return parts.SelectMany(p => p).ToArray();
    }

    public static byte[] Ascii(string text)
    {
        return System.Text.Encoding.ASCII.GetBytes(text);
    }
}
