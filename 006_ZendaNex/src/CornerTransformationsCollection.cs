/*
 * A plain list of FFImageLoading transformations that adds nothing beyond its base list.
 */
using System.Collections.Generic;
using FFImageLoading.Work;

namespace ZendaNex
{
    internal sealed class CornerTransformationsCollection : List<ITransformation>
    {
        public CornerTransformationsCollection() : base()
        {
        }
    }
}
