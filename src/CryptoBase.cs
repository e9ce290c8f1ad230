/// <summary>
/// Base of the project's string ciphers. Only its encoder mode is named in src (by the generated
/// xLua hotfix delegates).
/// </summary>
public class CryptoBase
{
    /// <summary>
    /// How cipher bytes are turned into text.
    /// </summary>
    public enum EncoderMode
    {
        Base64Encoder,
        HexEncoder,
    }
}
