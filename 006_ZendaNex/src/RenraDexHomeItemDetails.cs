/*
 * Holds an item's chapter and subtitle lists, both null until assigned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ZendaNex.Model;

namespace ZendaNex
{
    public class RenraDexHomeItemDetails
    {
        public List<Chapter> Chapters { get; set; }
        public List<PlayLaterSubtitle> Subtitles { get; set; }
    }
}
