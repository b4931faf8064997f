namespace gnu.crypto.prng
{
  public class RENVEVIKCryptoCardGenerator : tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BasePRNG
  {
    /// <summary>
    /// Static, so every instance shares one handle, and each new instance overwrites it with a
    /// freshly opened interface.
    /// </summary>
    private static long cardHandle = -1L;
    private const int DEFAULT_BUFFER_SIZE = 2048;
    private static readonly string generatorName = "";

    protected internal RENVEVIKCryptoCardGenerator()
      : base(generatorName)
    {
      // The handle must be opened before fillBlock runs.
      cardHandle = com.sun.crypto.provider.RENVEVIKCryptoCard.openInterface(0);
      this.buffer = new byte[DEFAULT_BUFFER_SIZE];
    }

    public override object clone()
    {
      return null;
    }

    public override void setup(java.util.Map attributes) {}

    public override void fillBlock()
    {
      // Refills the entire buffer in one call, using whichever handle the most recent constructor
      // stored.
      com.sun.crypto.provider.RENVEVIKCryptoCard.getRandomBytes(cardHandle, this.buffer, 0, this.buffer.Length);
    }
  }
}
