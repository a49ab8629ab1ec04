namespace ZendaNex
{
    /// <summary>
    /// Names of analytics events; the tracker is given the member's name (ToString()).
    /// </summary>
    public enum TrackingEvent
    {
        Shop_Credits_Clicked,
        Shop_Credits_Sign_In_Completed,
        Shop_Plans_Clicked,
        Shop_Plans_Sign_In_Completed
    }
}
