// Stand-in for FFImageLoading.Work.DownloadProgress: bytes read so far of a download (total -1 when unknown).
namespace FFImageLoading.Work
{
    public class DownloadProgress
    {
        public DownloadProgress(int current, int total)
        {
            Current = current;
            Total = total;
        }

        public int Current { get; }

        public int Total { get; }
    }
}
