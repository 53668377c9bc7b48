/*
 * Checks FileProcessor against real files in a fresh temporary folder: a seeded random file is
 * split into numbered parts and merged back byte for byte, and copy, size formatting and
 * encryption are checked on their results. xUnit builds a new instance per test, so each test has
 * its own folder, and Dispose deletes it with all its contents.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

public class FileProcessorTests : IDisposable
{
    readonly FileProcessor processor = new FileProcessor();
    readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    readonly string source;
    /// <summary>
    /// 13 × 1024 − 100 = 13,212 bytes, so a size-1 split gives 13 parts with a short last one, and
    /// a size-2 split gives 7.
    /// </summary>
    readonly byte[] content = new byte[13 * 1024 - 100];

    public FileProcessorTests()
    {
        Directory.CreateDirectory(folder);
        new Random(7).NextBytes(content);
        source = Path.Combine(folder, "movie.mkv");
        File.WriteAllBytes(source, content);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    // The folder that the split button makes: <output>\<time stamp>-<size>\
    string SplitFolder(int size)
    {
        // The name is built from AppStrings pieces, the current time and the size later passed to
        // SplitFile, so the folder name and its parts agree on the part size.
        string target = folder + AppStrings.k + AppStrings.ᝥ + DateTime.Now.ToString(AppStrings.ᝧ) + AppStrings.ᝩ + size + AppStrings.ᝫ;
        Directory.CreateDirectory(target);
        return target;
    }

    static string[] Parts(string target)
    {
        // Part numbers are zero-padded to five digits, so ordinal name order is part order.
        return Directory.GetFiles(target, "*.part").OrderBy(p => p, StringComparer.Ordinal).ToArray();
    }

    [Fact]
    public void SplitFileWritesNumberedPartsHoldingTheFileInOrder()
    {
        string target = SplitFolder(1);
        Assert.Equal(13, processor.SplitFile(source, target, 1));
        string[] parts = Parts(target);
        Assert.Equal(Enumerable.Range(0, 13).Select(i => "movie." + i.ToString("00000") + ".mkv.part"), parts.Select(Path.GetFileName));
        Assert.Equal(content, parts.SelectMany(File.ReadAllBytes).ToArray());
    }

    [Fact]
    public void MergeFilesRebuildsTheFileInPartOrderAndDeletesTheParts()
    {
        string target = SplitFolder(1);
        processor.SplitFile(source, target, 1);
        // An older, longer file of the same name is replaced, not overwritten in part.
        File.WriteAllBytes(Path.Combine(target, "movie.mkv"), new byte[20000]);
        // Source and destination are the same folder, and the count must match the 13 parts on
        // disk.
        Assert.Equal(13, processor.MergeFiles(target, target, 13));
        Assert.Equal(content, File.ReadAllBytes(Path.Combine(target, "movie.mkv")));
        Assert.Empty(Parts(target));
    }

    [Fact]
    public void MergeFilesOfASizeZeroSplitReadsThePartsWithThe200KBDefault()
    {
        byte[] large = new byte[500 * 1024];
        new Random(8).NextBytes(large);
        File.WriteAllBytes(source, large);
        string target = SplitFolder(0);
        // 500 KB at the 200 KB default splits into 200 + 200 + 100 KB, three parts.
        Assert.Equal(3, processor.SplitFile(source, target, 0));
        Assert.Equal(3, processor.MergeFiles(target, target, 3));
        Assert.Equal(large, File.ReadAllBytes(Path.Combine(target, "movie.mkv")));
        Assert.Empty(Parts(target));
    }

    [Fact]
    public void MergeFilesRefusesACountThatDiffersFromThePartsFound()
    {
        string target = SplitFolder(2);
        processor.SplitFile(source, target, 2);
        // Six is asked for while seven parts exist: the merge returns -1, writes no file and keeps
        // every part.
        Assert.Equal(-1, processor.MergeFiles(target, target, 6));
        Assert.False(File.Exists(Path.Combine(target, "movie.mkv")));
        Assert.Equal(7, Parts(target).Length);
    }

    [Fact]
    public void CopyFileToFolderCopiesIntoANameSizeFolderOrReturnsTheErrorKeys()
    {
        string output = Path.Combine(folder, "out");
        Directory.CreateDirectory(output);
        // The copy lands in a subfolder named from the file name and the size argument, here
        // movie.mkv-4.
        string copy = processor.CopyFileToFolder(source, output + AppStrings.k, "", "4");
        Assert.Equal(Path.Combine(output, "movie.mkv-4", "movie.mkv"), Path.GetFullPath(copy));
        Assert.Equal(content, File.ReadAllBytes(copy));

        // A missing destination folder and a missing source file each return an error key padded
        // with a space on opposite sides, not a path.
        Assert.Equal(AppStrings.ᙡ + " ", processor.CopyFileToFolder(source, Path.Combine(folder, "none"), "", "4"));
        Assert.Equal(" " + AppStrings.ᙣ, processor.CopyFileToFolder(Path.Combine(folder, "none.mkv"), output, "", "4"));
    }

    [Fact]
    public void FormatByteSizeRoundsToOneDecimalInTheLargestWholeUnit()
    {
        Assert.Equal("0B", processor.FormatByteSize(0));
        Assert.Equal("512B", processor.FormatByteSize(512));
        // 1536 / 1024 = 1.5; the expectation uses ToString so it follows the current culture's
        // decimal separator.
        Assert.Equal((1.5).ToString() + AppStrings.ᙕ, processor.FormatByteSize(1536));
        Assert.Equal("3" + AppStrings.ᙗ, processor.FormatByteSize(3L * 1024 * 1024));
        Assert.Equal("-2" + AppStrings.ᙕ, processor.FormatByteSize(-2048));
    }

    [Fact]
    public void EncryptThenDecryptGivesTheDataBackZeroPadded()
    {
        byte[] data = Encoding.ASCII.GetBytes("twenty bytes of data");
        byte[] cipher = processor.Encrypt(data);
        // 20 input bytes come back as 32 cipher bytes, and the first 20 differ from the input.
        Assert.Equal(32, cipher.Length);
        Assert.False(cipher.Take(data.Length).SequenceEqual(data));
        byte[] plain = processor.Decrypt(cipher);
        Assert.Equal(data, plain.Take(data.Length).ToArray());
        // Decryption returns all 32 bytes, so the 12 past the data must be zeros.
        Assert.All(plain.Skip(data.Length), b => Assert.Equal(0, b));
    }
}
