/*
 * Which storage paths to include: all, internal only or removable only.
 */
namespace ZendaNex
{
    public enum StoragePathsType
    {
        All = 0,
        Internal = 1,
        Removable = 2
    }
}
