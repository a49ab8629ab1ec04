// Stand-in for FFImageLoading.Transformations.CornerTransformType: which corners
// CornersTransformation rounds.
using System;

namespace FFImageLoading.Transformations
{
    [Flags]
    public enum CornerTransformType
    {
        TopLeftRounded = 1,
        TopRightRounded = 2,
        BottomLeftRounded = 4,
        BottomRightRounded = 8,
        AllRounded = TopLeftRounded | TopRightRounded | BottomLeftRounded | BottomRightRounded
    }
}
