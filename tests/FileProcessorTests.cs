using System.Linq;
using System.Text;
using Xunit;

public class FileProcessorTests
{
    readonly FileProcessor processor = new FileProcessor();

    [Fact]
    public void FormatByteSizeRoundsToOneDecimalInTheLargestWholeUnit()
    {
        Assert.Equal("0B", processor.FormatByteSize(0));
        Assert.Equal("512B", processor.FormatByteSize(512));
        Assert.Equal((1.5).ToString() + AppStrings.ᙕ, processor.FormatByteSize(1536));
        Assert.Equal("3" + AppStrings.ᙗ, processor.FormatByteSize(3L * 1024 * 1024));
        Assert.Equal("-2" + AppStrings.ᙕ, processor.FormatByteSize(-2048));
    }

    [Fact]
    public void EncryptThenDecryptGivesTheDataBackZeroPadded()
    {
        byte[] data = Encoding.ASCII.GetBytes("twenty bytes of data");
        byte[] cipher = processor.Encrypt(data);
        Assert.Equal(32, cipher.Length);
        Assert.False(cipher.Take(data.Length).SequenceEqual(data));
        byte[] plain = processor.Decrypt(cipher);
        Assert.Equal(data, plain.Take(data.Length).ToArray());
        Assert.All(plain.Skip(data.Length), b => Assert.Equal(0, b));
    }
}
