/*
 * Adds ExType, which raises change notification and is left out of JSON, and a CDSUrl that is
 * stored as given rather than derived.
 */
namespace ZendaNex.Model
{
    public class FeaturedContentItemEx : ContentItemEx
    {

        private FeaturedContentItemExType exType;
        [Newtonsoft.Json.JsonIgnore]
        public FeaturedContentItemExType ExType
        {
            get
            {
                return exType;
            }

            set
            {
                SetField(ref exType, value); 
            }
        }

        private string cdsUrl;
        public override string CDSUrl => cdsUrl;
        /// <summary>
        /// This is a plain field write, so no change notification is raised for CDSUrl.
        /// </summary>
        public void SetCDSUrl(string cdsUrl)
        {
            this.cdsUrl = cdsUrl;
        }
    }
}
