using System.IO;

/// <summary>
/// Growable byte buffer; UpdateManager collects an http response in it chunk by chunk.
/// </summary>
public class ByteBuffer
{
    private MemoryStream _stream = new MemoryStream();

    public static ByteBuffer Create()
    {
        return new ByteBuffer();
    }

    public void WriteBytes(byte[] bytes, int offset, int count)
    {
        _stream.Write(bytes, offset, count);
    }

    public byte[] ToBytes()
    {
        return _stream.ToArray();
    }
}
