/*
 * Global settings, holding only a list of CDSUrls strings.
 */
using System.Collections.Generic;

namespace ZendaNex.Model
{
    public class GlobalConfig
    {
       public List <string> CDSUrls { get; set; }
    }
}
