/*
 * Three home device states; zero, NeverHadRecordings, is what an unset value holds.
 */
namespace ZendaNex
{
    public enum HomeDeviceStatus
    {
        NeverHadRecordings = 0,
        NoRecordingsDownloaded = 1,
        HomeDeviceNotDetected = 2
    }
}
