// Stand-in for FFImageLoading.Work.FileWriteInfo: a downloaded image now written to the disk cache.
namespace FFImageLoading.Work
{
    public class FileWriteInfo
    {
        public FileWriteInfo(string filePath, string sourcePath)
        {
            FilePath = filePath;
            SourcePath = sourcePath;
        }

        public string FilePath { get; }

        public string SourcePath { get; }
    }
}
