/*
 * Per-channel load state: each category name sits in CategoriesToLoad or CategoriesLoaded, mapped
 * to the channel's folder or to null if the channel lacks it, alongside login and per-category
 * timings.
 */
using System;
using System.Collections.Generic;

using ZendaNex.Model;

namespace ZendaNex
{
  public class DorlevikChannelContext
  {
    public Dictionary<string, ContentItemEx> CategoriesLoaded { get; set; } = new Dictionary<string, ContentItemEx>();
    public DorlevikChannelState State { get; set; }
    public ChannelEx Channel { get; set; }
    public Dictionary<string, ContentItemEx> CategoriesToLoad { get; set; }
    public TimeSpan LoginTime { get; set; }
    public Dictionary<string, TimeSpan> CategoryLoadTimes { get; set; } = new Dictionary<string, TimeSpan>();
  }
}
