/*
 * Splits a file into numbered part files, merges a folder of such parts back into whole files, and
 * also provides AES encryption and decryption with a key derived from fixed strings, a byte-count
 * formatter, and a helper that copies a file into a new folder. SplitFile names each part from the
 * source name, a five-digit zero-padded index and the extension, so MergeFiles can restore the
 * order with an ordinal sort. MergeFiles reads the chunk size from the text after the last dash of
 * its folder name, which matches the "name-chunk" folders that CopyFileToFolder creates.
 * SharedState holds one static AppConfig, which its static constructor creates.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.IO.Compression;
using System.IO;

class FileProcessor
{
    /// <summary>
    /// The password.
    /// </summary>
    static readonly string Password = AppStrings.ᙯ;

    /// <summary>
    /// The salt.
    /// </summary>
    static readonly string Salt = AppStrings.ᙱ;

    /// <summary>
    /// The initialization vector
    /// </summary>
    static readonly string InitVector = AppStrings.d;


    /// <summary>
    /// AES encryption
    /// </summary>
    /// <param name="buffer">Original data bytes to be encrypted</param>
    /// <returns>Encrypted data</returns>
    public byte[] Encrypt(byte[] buffer)
    {
        // Encrypt and Decrypt both derive the same 32-byte key from Password and the ASCII salt
        // with PBKDF2 at its default iteration count, so both sides must use the same strings; the
        // ASCII init vector must be 16 bytes to match the 128-bit block.
        byte[] key = new Rfc2898DeriveBytes(FileProcessor.Password, Encoding.ASCII.GetBytes(FileProcessor.Salt)).GetBytes(32);
        RijndaelManaged aes = new RijndaelManaged();
        aes.Mode = CipherMode.CBC;
        // Zero padding fills the last block with zero bytes, so a 20-byte input gives 32 bytes of
        // ciphertext, while a 32-byte input gets no padding.
        aes.Padding = PaddingMode.Zeros;
        ICryptoTransform encryptor = aes.CreateEncryptor(key, Encoding.ASCII.GetBytes(FileProcessor.InitVector));
        MemoryStream memoryStream = new MemoryStream();
        byte[] result;
        try
        {
            CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
            try
            {
                cryptoStream.Write(buffer, 0, buffer.Length);
                // FlushFinalBlock writes the padded last block, so ToArray must come after it to
                // include that block.
                cryptoStream.FlushFinalBlock();
                result = memoryStream.ToArray();
                cryptoStream.Close();
            }
            finally
            {
                if (cryptoStream != null)
                {
                    cryptoStream.Dispose();
                }
            }
            memoryStream.Close();
        }
        finally
        {
            if (memoryStream != null)
            {
                memoryStream.Dispose();
            }
        }
        return result;
    }

    /// <summary>
    /// AES decryption
    /// </summary>
    /// <param name="buffer">The original encrypted data bytes.</param>
    /// <returns>decrypted data</returns>
    public byte[] Decrypt(byte[] buffer)
    {
        byte[] key = new Rfc2898DeriveBytes(FileProcessor.Password, Encoding.ASCII.GetBytes(FileProcessor.Salt)).GetBytes(32);
        RijndaelManaged aes = new RijndaelManaged();
        aes.Mode = CipherMode.CBC;
        // No padding is removed here, so the output keeps any zero bytes that Encrypt added.
        aes.Padding = PaddingMode.None;
        ICryptoTransform decryptor = aes.CreateDecryptor(key, Encoding.ASCII.GetBytes(FileProcessor.InitVector));
        MemoryStream memoryStream = new MemoryStream(buffer);
        CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
        // Plaintext is never longer than the ciphertext, so a buffer of the input length is
        // enough. The loop repeats because one Read may return fewer bytes than asked, and it
        // stops at end of stream or when the buffer is full.
        byte[] result = new byte[buffer.Length];
        int offset = 0;
        int read;
        while (offset < result.Length && (read = cryptoStream.Read(result, offset, result.Length - offset)) > 0)
        {
            offset += read;
        }
        memoryStream.Close();
        cryptoStream.Close();
        return result;
    }


    /// <summary>
    /// Splits Large File into a Smaller File
    /// </summary>
    public int SplitFile(string SourceFile, string StorageFolder, int ChunkSizes)
    {
        int NumFilesToCreate;
        try
        {
            FileStream fs = new FileStream(SourceFile, FileMode.Open, FileAccess.Read);
            string fileExtension = Path.GetExtension(SourceFile);
            // ChunkSizes arrives in kilobytes; 0 selects 204800 bytes, and for example 500 becomes
            // 512000 bytes.
            if (ChunkSizes == 0)
            {
                ChunkSizes = 204800; //default to 200KB
            }
            else
            {
                ChunkSizes = ChunkSizes * 1024; //convert kb to bytes
            }


            //if the chunks need to be 100mb and the source file is 200mb, then we
            //need 2 files regardless of the extension, i.e. it remains 2
            //if the chun sizes are 100mb, but the source file is 150mb, then we need
            //2 files.  ef 150/100 = 1.50, but we need to round-up, hence the use 
            //of Math.Ceiling because this function always rounds up.
            string FOLDER_SEPARATOR = AppStrings.ᙉ;


            // Example: a 450,000-byte file with 200 KB chunks gives 450000/204800 = 2.2, rounded
            // up to 3 parts, and the last part holds 40,400 bytes.
            int FileCount = Convert.ToInt32(Math.Ceiling((double)fs.Length / ChunkSizes));
            NumFilesToCreate = FileCount;


            var FileNameChunkCount = 0;
            while (FileNameChunkCount < FileCount)
            {
                string OrigFilenameWithoutExt =
                    Path.GetFileNameWithoutExtension(SourceFile);
                // Path.GetDirectoryName drops the last segment of StorageFolder, so the parts go
                // to its parent unless StorageFolder ends with a separator; index 7 is written as
                // 00007.
                var FileOutput = new FileStream(
                     Path.GetDirectoryName(StorageFolder) + FOLDER_SEPARATOR +
                     OrigFilenameWithoutExt + "." +
                     FileNameChunkCount.ToString().PadLeft(5,
                     '0') + fileExtension + AppStrings.ᙋ,
                     FileMode.Create, FileAccess.Write);
                byte[] buffer = new byte[ChunkSizes];
                // Each part takes one Read of up to ChunkSizes bytes, and at end of file the last
                // part gets only the bytes that remain.
                int bytesRead = fs.Read(buffer, 0, ChunkSizes);
                if (bytesRead > 0)
                {
                    FileOutput.Write(buffer, 0, bytesRead);
                }
                FileOutput.Close();
                FileNameChunkCount += 1;
            }
            fs.Close();
        }
        catch (Exception exc)
        {
            // Any failure, including a missing source file, is rethrown as ArgumentException that
            // carries only the message, so the original exception type and stack trace are lost.
            throw new ArgumentException(exc.Message);
        }


        return NumFilesToCreate;
    }


    /// <summary>
    /// Summons Back Splitted File to its Original Form
    /// </summary>
    public int MergeFiles(string inputFolderName, string SaveFileFolder, int NumFiles)
    {
        int SIZE = 0;


        // The tail after the last dash, with a suffix removed, is the chunk size in kilobytes, so
        // a folder ending in -500 gives 512000 bytes. If that tail is not numeric, Convert.ToInt32
        // throws before the try block, so that exception is not wrapped.
        if (!inputFolderName.Contains("-"))
        {
            MessageBox.Show(AppStrings.ᙍ);
        }
        else
        {
            int dashIndex = inputFolderName.LastIndexOf("-");
            String sizeText = inputFolderName.Substring(dashIndex + 1);
            sizeText = sizeText.Replace(AppStrings.ᙏ, "");
            SIZE = Convert.ToInt32(sizeText) * 1024;
        }
        if (SIZE == 0) SIZE = 204800; //default to 200KB, as SplitFile does
        string ChunkFileName = "";
        var AmountFound = 0;
        try
        {
            string[] partFiles = Directory.GetFiles(
               inputFolderName, AppStrings.ᙑ);
            // The zero-padded indices make the ordinal order match the part order, so 00002 sorts
            // before 00010.
            Array.Sort(partFiles, StringComparer.Ordinal);
            AmountFound = partFiles.Length;


            // If the number of matching files differs from NumFiles, nothing is merged or deleted
            // and -1 is returned.
            if (AmountFound != NumFiles)
            {
                AmountFound = -1;
            }
            else
            {
                FileStream outFile = null;
                string previousfilename = "";
                var FileCount = 0;
                string originalExtension;


                List<string> mergedParts = new List<string>();
                foreach (string file in partFiles)
                {


                    // build the filename
                    FileCount = FileCount + 1;
                    string partName = Path.GetFileNameWithoutExtension(file);
                    // The base name is the text before the first dot, and the original extension
                    // is the last extension left after GetFileNameWithoutExtension; a base name
                    // that itself contains a dot is cut at that dot.
                    ChunkFileName = partName.Substring(0, partName.IndexOf('.'));
                    originalExtension = Path.GetExtension(partName);


                    // A new output is opened whenever the base name changes, so parts of several
                    // source files in one folder become separate merged files in sorted order.
                    if (previousfilename.Equals(ChunkFileName) == false)
                    {
                        if (outFile != null)
                        {
                            outFile.Flush();
                            outFile.Close();
                        }


                        outFile = new FileStream(SaveFileFolder + AppStrings.ᙓ + ChunkFileName + originalExtension, FileMode.Create, FileAccess.Write);
                    }
                    int bytesRead = 0;
                    byte[] buffer = new byte[SIZE];


                    FileStream inFile = new FileStream(file, FileMode.OpenOrCreate, FileAccess.Read);
                    // Copying loops until Read returns 0, so a part of any size is copied in full,
                    // whatever SIZE is.
                    while ((bytesRead = inFile.Read(buffer, 0, SIZE)) > 0)
                    {
                        outFile.Write(buffer, 0, bytesRead);
                    }
                    inFile.Close();
                    //These lines will delete chunk.nnn.ext file after they're consume (saves space)
                    mergedParts.Add(file);
                    previousfilename = ChunkFileName;
                }


                // Parts are deleted only after the loop has copied all of them.
                if (FileCount == NumFiles)
                {
                    foreach (string mergedPart in mergedParts)
                    {
                        File.Delete(mergedPart);
                    }
                }
                else
                {
                    AmountFound = -1;


                    File.Delete(ChunkFileName);
                }
                outFile.Close();
            }
        }
        catch (Exception exc)
        {
            throw new ArgumentException(exc.Message);
        }
        // Returns the number of parts merged, or -1 when the count did not match.
        return AmountFound;
    }
    // Convert bytes to human readable format
    public string FormatByteSize(
        long byteCount)
    {
        string[] units = { "B", AppStrings.ᙕ, AppStrings.ᙗ, AppStrings.ᙳ, AppStrings.ᙛ, AppStrings.ᙝ, AppStrings.ᙟ };
        if (byteCount == 0)
        {
            return "0" + units[0];
        }


        long absoluteBytes = Math.Abs(byteCount);
        // The unit index is the floor of the base-1024 logarithm: 1,572,864 bytes gives about
        // 2.06, so place 2, and 1572864 / 1024^2 = 1.5 with the third unit. For long.MinValue,
        // Math.Abs throws OverflowException.
        int place = Convert.ToInt32(Math.Floor(Math.Log(absoluteBytes, 1024)));
        double number = Math.Round(absoluteBytes / Math.Pow(1024, place), 1);


        // The sign is reapplied after rounding to one decimal, so -2048 becomes -2 with the second
        // unit.
        return (Math.Sign(byteCount) * number) + units[place];
    }
    public bool FileExists(string Input)
    {
        return File.Exists(Input);
    }
    public bool DirectoryExists(string Input)
    {
        return Directory.Exists(Input);
    }
    public string CopyFileToFolder(string pathToFile, string newFolderDestination, string FolderName,
        string Chunk)
    {
        int inputMissing = 0;
        FileInfo fileInfo = new FileInfo(pathToFile);
        // An empty FolderName falls back to the source file name, extension included.
        if (FolderName == "")
        {
            FolderName = fileInfo.Name;
        }
        string missingFileError = "";
        string result = "";
        bool fileExists = FileExists(pathToFile);
        bool folderExists = DirectoryExists(newFolderDestination);
        // Each missing input sets inputMissing and adds its own message, and both messages are
        // returned joined by a space instead of a path.
        if (!folderExists)
        {
            inputMissing = 1;
            result += AppStrings.ᙡ;
        }
        if (!fileExists)
        {
            inputMissing = 1;
            missingFileError += AppStrings.ᙣ;
        }
        if (inputMissing == 0)
        {
            // The folder is named FolderName, a dash, then Chunk, which is the form MergeFiles
            // parses for the chunk size.
            DirectoryInfo createdFolder = Directory.CreateDirectory(newFolderDestination
                + AppStrings.ᙥ + FolderName + "-" + Chunk);
            // Blocks the calling thread for two seconds before the folder is checked.
            Thread.Sleep(2000);
            if (createdFolder.Exists)
            {
                int copyFailed = 0;
                try
                {
                    // CopyTo does not overwrite, so it fails when the target already exists. Any
                    // failure leaves result empty, which is what the caller receives.
                    fileInfo.CopyTo(newFolderDestination + AppStrings.ᙧ + FolderName + "-" + Chunk + AppStrings.ᙩ + fileInfo.Name);
                }
                catch (Exception)
                {
                    copyFailed = 1;
                }


                if (copyFailed == 0)
                {
                    // On success, the full path of the copied file is returned.
                    result = newFolderDestination + AppStrings.ᙫ + FolderName + "-" + Chunk
                 + AppStrings.c + fileInfo.Name;
                }
            }
        }
        else
        {
            result = result + " " + missingFileError;
        }


        return result;
    }
}


/// <summary>
/// DisplayMode has a single value, Default, which both AppConfig and SharedState assign.
/// </summary>
public enum DisplayMode
{
    Default
}


public class AppConfig
{
    public DisplayMode Config;


    public AppConfig()
    {
        this.Config = DisplayMode.Default;
    }
}


/// <summary>
/// StandardModule marks the class as a Visual Basic style module, and the static constructor
/// creates the shared AppConfig before State is first read.
/// </summary>
[Microsoft.VisualBasic.CompilerServices.StandardModule]
internal sealed class SharedState
{
    public static AppConfig State;


    static SharedState()
    {
        State = new AppConfig();
        State.Config = DisplayMode.Default;
    }
}
