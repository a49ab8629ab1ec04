/*
 * Defines analytics event names as string constants, each set to exactly its own identifier text,
 * so the constant name and the name it carries always match. Each name is built from
 * underscore-separated segments: the app area (Channels, Dorlevik, Library, Queue, Settings, Shop,
 * Register and others), then the subject, then a final word such as Clicked, Shown, Closed,
 * Changed, Completed or Failed. The strings fit the eventName argument of
 * IAnalyticsEventTracker.LogCustomEvent. AnalyticsParameters holds the keys for that method's
 * parameters dictionary.
 */
namespace ZendaNex
{
    /// <summary>
    /// A static class cannot be instantiated, so it only groups names. Const fields are
    /// compile-time values copied into each assembly that uses them, so a changed string reaches
    /// other assemblies only after they are rebuilt. If only an identifier is renamed, its value no
    /// longer matches it, which breaks the one-to-one pattern the rest of the class follows.
    /// </summary>
    public static class AnalyticsEvents
    {
        // ----- Tab Navigation
        public const string Channels_Clicked = "Channels_Clicked";
        /// <summary>
        /// The three Featured names differ only in the item-kind segment (Content, Notification,
        /// Trial), so each kind of featured item is counted under its own name.
        /// </summary>
        public const string Channels_Featured_Content_Item_Clicked = "Channels_Featured_Content_Item_Clicked";
        public const string Channels_Featured_Notification_Item_Clicked = "Channels_Featured_Notification_Item_Clicked";
        public const string Channels_Featured_Trial_Item_Clicked = "Channels_Featured_Trial_Item_Clicked";
        public const string Channels_Channel_Clicked = "Channels_Channel_Clicked";
        public const string Channels_Channel_Content_Item_Clicked = "Channels_Channel_Content_Item_Clicked";
        /// <summary>
        /// Up_Next and Previous are paired variants of the content item click, and the Dorlevik
        /// group repeats the same pair under its own prefix.
        /// </summary>
        public const string Channels_Channel_Content_Item_Up_Next_Clicked = "Channels_Channel_Content_Item_Up_Next_Clicked";
        public const string Channels_Channel_Content_Item_Previous_Clicked = "Channels_Channel_Content_Item_Previous_Clicked";
        public const string Channels_Channel_Content_Item_Watch_Now_Clicked = "Channels_Channel_Content_Item_Watch_Now_Clicked";
        public const string Channels_Channel_Content_Item_Record_Clicked = "Channels_Channel_Content_Item_Record_Clicked";
        public const string Channels_Channel_Content_Folder_Record_All_Clicked = "Channels_Channel_Content_Folder_Record_All_Clicked";

        /// <summary>
        /// Dorlevik names reuse the Channel_Content_Item suffixes from the Channels group, so the
        /// two areas differ only in the first segment. The group also adds its own Home, Settings,
        /// Setup, Filter, Category_Item and Searched entries but has no Record names.
        /// </summary>
        public const string Dorlevik_Home_Clicked = "Dorlevik_Home_Clicked";
        public const string Dorlevik_Settings_Clicked = "Dorlevik_Settings_Clicked";
        public const string Dorlevik_Setup_Clicked = "Dorlevik_Setup_Clicked";
        public const string Dorlevik_Channel_Clicked = "Dorlevik_Channel_Clicked";
        public const string Dorlevik_Filter_Clicked = "Dorlevik_Filter_Clicked";
        public const string Dorlevik_Category_Item_Clicked = "Dorlevik_Category_Item_Clicked";
        public const string Dorlevik_Channel_Content_Item_Clicked = "Dorlevik_Channel_Content_Item_Clicked";
        public const string Dorlevik_Channel_Content_Item_Up_Next_Clicked = "Dorlevik_Channel_Content_Item_Up_Next_Clicked";
        public const string Dorlevik_Channel_Content_Item_Previous_Clicked = "Dorlevik_Channel_Content_Item_Previous_Clicked";
        public const string Dorlevik_Channel_Content_Item_Watch_Now_Clicked = "Dorlevik_Channel_Content_Item_Watch_Now_Clicked";
        public const string Dorlevik_Searched = "Dorlevik_Searched";

        /// <summary>
        /// Library_Clicked takes the same Area_Clicked form as Channels_Clicked, Queue_Clicked,
        /// Settings_Clicked and Shop_Clicked.
        /// </summary>
        public const string Library_Clicked = "Library_Clicked";
        
        // ----- Library Cloud
        public const string Library_Cloud_Searched = "Library_Cloud_Searched";
        public const string Library_Device_Searched = "Library_Device_Searched";
        public const string Library_Home_Searched = "Library_Home_Searched";

        public const string Library_Cloud_Clicked = "Library_Cloud_Clicked";
        public const string Library_Device_Clicked = "Library_Device_Clicked";
        public const string Library_Home_Clicked = "Library_Home_Clicked";

        public const string Library_Cloud_Item_Clicked = "Library_Cloud_Item_Clicked";
        public const string Library_Device_Item_Clicked = "Library_Device_Item_Clicked";
        public const string Library_Home_Item_Clicked = "Library_Home_Item_Clicked";

        public const string Library_Cloud_Item_Play_Clicked = "Library_Cloud_Item_Play_Clicked";
        public const string Library_Device_Item_Play_Clicked = "Library_Device_Item_Play_Clicked";
        public const string Library_Home_Item_Play_Clicked = "Library_Home_Item_Play_Clicked";

        public const string Library_Cloud_Item_Cast_Clicked = "Library_Cloud_Item_Cast_Clicked";
        public const string Library_Device_Item_Cast_Clicked = "Library_Device_Item_Cast_Clicked";
        public const string Library_Home_Item_Cast_Clicked = "Library_Home_Item_Cast_Clicked";

        /// <summary>
        /// Not every action has all three sources: Deleted exists for Device and Cloud only,
        /// Email_Link for Cloud only, and Download for Cloud and Home only. Device is listed before
        /// Cloud here, which has no effect because the order of constants does not matter.
        /// </summary>
        public const string Library_Device_Item_Deleted = "Library_Device_Item_Deleted";
        public const string Library_Cloud_Item_Deleted = "Library_Cloud_Item_Deleted";
        public const string Library_Cloud_Item_Email_Link_Clicked = "Library_Cloud_Item_Email_Link_Clicked";

        public const string Library_Cloud_Item_Download_Clicked = "Library_Cloud_Item_Download_Clicked";
        public const string Library_Home_Item_Download_Clicked = "Library_Home_Item_Download_Clicked";

        /// <summary>
        /// Whole_Home_Dvr_Link has one entry, for Home, with no Cloud or Device partner.
        /// </summary>
        public const string Library_Home_Whole_Home_Dvr_Link_Clicked = "Library_Home_Whole_Home_Dvr_Link_Clicked";

        /// <summary>
        /// Queue pairs Shown with Closed for both the legal disclaimer and the delete confirmation,
        /// and keeps a single Item_Added apart from a plural Items_Added.
        /// </summary>
        public const string Queue_Clicked = "Queue_Clicked";
        public const string Queue_Reordered = "Queue_Reordered";
        public const string Queue_Legal_Disclaimer_Shown = "Queue_Legal_Disclaimer_Shown";
        public const string Queue_Legal_Disclaimer_Closed = "Queue_Legal_Disclaimer_Closed";
        public const string Queue_Item_Delete_Confirm_Shown = "Queue_Item_Delete_Confirm_Shown";
        public const string Queue_Item_Delete_Confirm_Closed = "Queue_Item_Delete_Confirm_Closed";
        public const string Queue_Item_Added = "Queue_Item_Added";
        public const string Queue_Items_Added = "Queue_Items_Added";

        public const string Settings_Clicked = "Settings_Clicked";
        public const string Settings_Cloud_Plan_Clicked = "Settings_Cloud_Plan_Clicked";
        public const string Settings_Messages_Clicked = "Settings_Messages_Clicked";
        public const string Settings_Closed_Captions_Clicked = "Settings_Closed_Captions_Clicked";
        public const string Settings_Credits_Clicked = "Settings_Credits_Clicked";

        /// <summary>
        /// Switch-style download option names end in Toggled, and the off-peak window name ends in
        /// Range_Changed. AnalyticsParameters defines On, Begin and End keys, the last two under a
        /// Download Option Range heading.
        /// </summary>
        public const string Settings_Download_Options_Clicked = "Settings_Download_Options_Clicked";
        public const string Settings_Download_Options_Auto_Download_WiFi_Toggled = "Settings_Download_Options_Auto_Download_WiFi_Toggled";
        public const string Settings_Download_Options_Auto_Download_Cellular_Toggled = "Settings_Download_Options_Auto_Download_Cellular_Toggled";
        public const string Settings_Download_Options_Download_Cellular_Toggled = "Settings_Download_Options_Download_Cellular_Toggled";
        public const string Settings_Download_Options_Off_Peak_Toggled = "Settings_Download_Options_Off_Peak_Toggled";
        public const string Settings_Download_Options_Off_Peak_Range_Changed = "Settings_Download_Options_Off_Peak_Range_Changed";

        /// <summary>
        /// Video quality and ad skip each have a Clicked name and a Changed name, with
        /// Video_Quality and Ad_Skip_Mode as matching keys in AnalyticsParameters.
        /// </summary>
        public const string Settings_Video_Quality_Clicked = "Settings_Video_Quality_Clicked";
        public const string Settings_Video_Quality_Changed = "Settings_Video_Quality_Changed";
        public const string Settings_Ad_Skip_Clicked = "Settings_Ad_Skip_Clicked";
        public const string Settings_Ad_Skip_Mode_Changed = "Settings_Ad_Skip_Mode_Changed";

        public const string Settings_Channels_Clicked = "Settings_Channels_Clicked";
        public const string Settings_Sign_Up_Clicked = "Settings_Sign_Up_Clicked";
        public const string Settings_Sign_Up_Completed = "Settings_Sign_Up_Completed";
        public const string Settings_Sign_Out_Clicked = "Settings_Sign_Out_Clicked";
        /// <summary>
        /// Sign-out and delete-account each run through Clicked, Confirm_Shown and Confirm_Closed,
        /// the same Shown/Closed pairing the Queue, Walkthrough and Crash_Report names use.
        /// </summary>
        public const string Settings_Sign_Out_Confirm_Shown = "Settings_Sign_Out_Confirm_Shown";
        public const string Settings_Sign_Out_Confirm_Closed = "Settings_Sign_Out_Confirm_Closed";
        public const string Settings_Sign_In_Clicked = "Settings_Sign_In_Clicked";
        public const string Settings_Sign_In_Completed = "Settings_Sign_In_Completed";
        public const string Settings_Delete_Account_Clicked = "Settings_Delete_Account_Clicked";
        public const string Settings_Delete_Account_Confirm_Shown = "Settings_Delete_Account_Confirm_Shown";
        public const string Settings_Delete_Account_Confirm_Closed = "Settings_Delete_Account_Confirm_Closed";
        public const string Settings_Redeem_Clicked = "Settings_Redeem_Clicked";
        public const string Settings_Support_Request_Clicked = "Settings_Support_Request_Clicked";
        public const string Settings_Support_Request_Submit_Clicked = "Settings_Support_Request_Submit_Clicked";
        /// <summary>
        /// The Settings_Subscription names share one prefix and differ only in the button segment,
        /// from See_Plans through Purchase.
        /// </summary>
        public const string Settings_Subscription_See_Plans_Clicked = "Settings_Subscription_See_Plans_Clicked";
        public const string Settings_Subscription_Add_Storage_Clicked = "Settings_Subscription_Add_Storage_Clicked";
        public const string Settings_Subscription_Manage_Clicked = "Settings_Subscription_Manage_Clicked";
        public const string Settings_Subscription_Start_Trial_Clicked = "Settings_Subscription_Start_Trial_Clicked";
        public const string Settings_Subscription_Start_Plan_Now_Clicked = "Settings_Subscription_Start_Plan_Now_Clicked";
        public const string Settings_Subscription_Learn_More_Clicked = "Settings_Subscription_Learn_More_Clicked";
        public const string Settings_Subscription_Uncancel_Clicked = "Settings_Subscription_Uncancel_Clicked";
        public const string Settings_Subscription_Restart_Clicked = "Settings_Subscription_Restart_Clicked";
        public const string Settings_Subscription_Upgrade_Clicked = "Settings_Subscription_Upgrade_Clicked";
        public const string Settings_Subscription_Cancel_Clicked = "Settings_Subscription_Cancel_Clicked";
        public const string Settings_Subscription_Purchase_Clicked = "Settings_Subscription_Purchase_Clicked";
        /// <summary>
        /// These Settings_Channels_Channel names sit apart from Settings_Channels_Clicked above;
        /// placement has no effect, since each constant stands alone.
        /// </summary>
        public const string Settings_Channels_Channel_Clicked = "Settings_Channels_Channel_Clicked";
        public const string Settings_Channels_Channel_Login_Clicked = "Settings_Channels_Channel_Login_Clicked";
        public const string Settings_Channels_Channel_Login_Completed = "Settings_Channels_Channel_Login_Completed";

        /// <summary>
        /// Shop has Clicked names for itself, Credits and Plans, and Credits and Plans each also
        /// have their own Sign_In_Completed name.
        /// </summary>
        public const string Shop_Clicked = "Shop_Clicked";
        public const string Shop_Credits_Clicked = "Shop_Credits_Clicked";

        public const string Shop_Credits_Sign_In_Completed = "Shop_Credits_Sign_In_Completed";

        public const string Shop_Plans_Clicked = "Shop_Plans_Clicked";

        public const string Shop_Plans_Sign_In_Completed = "Shop_Plans_Sign_In_Completed";

        /// <summary>
        /// Products names split both Selected and Purchase_Clicked into Consumable and Subscription
        /// variants.
        /// </summary>
        public const string Products_Consumable_Selected = "Products_Consumable_Selected";
        public const string Products_Subscription_Selected = "Products_Subscription_Selected";

        public const string Products_Consumable_Purchase_Clicked = "Products_Consumable_Purchase_Clicked";
        public const string Products_Subscription_Purchase_Clicked = "Products_Subscription_Purchase_Clicked";

        /// <summary>
        /// Walkthrough tips come in Shown/Closed pairs for five tips: Discover, Channel_Sign_In,
        /// Channel_Search, Record and Queued.
        /// </summary>
        public const string Walkthrough_Tip_Discover_Shown = "Walkthrough_Tip_Discover_Shown";
        public const string Walkthrough_Tip_Discover_Closed = "Walkthrough_Tip_Discover_Closed";

        public const string Walkthrough_Tip_Channel_Sign_In_Shown = "Walkthrough_Tip_Channel_Sign_In_Shown";
        public const string Walkthrough_Tip_Channel_Sign_In_Closed = "Walkthrough_Tip_Channel_Sign_In_Closed";

        public const string Walkthrough_Tip_Channel_Search_Shown = "Walkthrough_Tip_Channel_Search_Shown";
        public const string Walkthrough_Tip_Channel_Search_Closed = "Walkthrough_Tip_Channel_Search_Closed";

        public const string Walkthrough_Tip_Record_Shown = "Walkthrough_Tip_Record_Shown";
        public const string Walkthrough_Tip_Record_Closed = "Walkthrough_Tip_Record_Closed";

        public const string Walkthrough_Tip_Queued_Shown = "Walkthrough_Tip_Queued_Shown";
        public const string Walkthrough_Tip_Queued_Closed = "Walkthrough_Tip_Queued_Closed";

        /// <summary>
        /// Casting repeats the Library Cloud, Device, Home triple with a Casting prefix and a
        /// Cast_Started ending, alongside the Library *_Item_Cast_Clicked names.
        /// </summary>
        public const string Casting_Cloud_Item_Cast_Started = "Casting_Cloud_Item_Cast_Started";
        public const string Casting_Device_Item_Cast_Started = "Casting_Device_Item_Cast_Started";
        public const string Casting_Home_Item_Cast_Started = "Casting_Home_Item_Cast_Started";

        public const string Crash_Report_Available_Shown = "Crash_Report_Available_Shown";
        public const string Crash_Report_Available_Closed = "Crash_Report_Available_Closed";
        public const string Crash_Report_Send_Completed = "Crash_Report_Send_Completed";

        public const string Media_Player_Air_Play_Activated = "Media_Player_Air_Play_Activated";
        public const string Media_Player_Errored = "Media_Player_Errored";

        public const string Redemption_Redeem_Code_Completed = "Redemption_Redeem_Code_Completed";

        public const string Notifications_Enable_Clicked = "Notifications_Enable_Clicked";
        public const string Notifications_Nag_Shown = "Notifications_Nag_Shown";
        public const string Notifications_Allow_Clicked = "Notifications_Allow_Clicked";
        public const string Notifications_Decline_Clicked = "Notifications_Decline_Clicked";

        public const string User_Store_Channel_Login_Info_Changed = "User_Store_Channel_Login_Info_Changed";

        public const string App_Domain_Prefix_And_App_Token_Changed = "App_Domain_Prefix_And_App_Token_Changed";

        public const string App_Rated = "App_Rated";

        /// <summary>
        /// App_Main_Page_Loaded sits next to the Purchasing names even though it has the App
        /// prefix. The Purchasing group itself covers Failed, Canceled and Started outcomes.
        /// </summary>
        public const string App_Main_Page_Loaded = "App_Main_Page_Loaded";
        public const string Purchasing_Transaction_Failed = "Purchasing_Transaction_Failed";
        public const string Purchasing_Validation_Failed = "Purchasing_Validation_Failed";
        public const string Purchasing_Purchase_Canceled = "Purchasing_Purchase_Canceled";
        public const string Purchasing_Checkout_Started = "Purchasing_Checkout_Started";
        public const string Purchasing_Trial_Started = "Purchasing_Trial_Started";

        public const string Register_Account_Created = "Register_Account_Created";

        /// <summary>
        /// Register sign-up comes as a Trial set and a non-trial set of four each (Apple, Facebook,
        /// Email, Email_Create), differing only by the Trial segment.
        /// </summary>
        public const string Register_Trial_Sign_Up_Apple_Clicked = "Register_Trial_Sign_Up_Apple_Clicked";
        public const string Register_Trial_Sign_Up_Facebook_Clicked = "Register_Trial_Sign_Up_Facebook_Clicked";
        public const string Register_Trial_Sign_Up_Email_Clicked = "Register_Trial_Sign_Up_Email_Clicked";
        public const string Register_Trial_Sign_Up_Email_Create_Clicked = "Register_Trial_Sign_Up_Email_Create_Clicked";

        public const string Register_Sign_Up_Apple_Clicked = "Register_Sign_Up_Apple_Clicked";
        public const string Register_Sign_Up_Facebook_Clicked = "Register_Sign_Up_Facebook_Clicked";
        public const string Register_Sign_Up_Email_Clicked = "Register_Sign_Up_Email_Clicked";
        public const string Register_Sign_Up_Email_Create_Clicked = "Register_Sign_Up_Email_Create_Clicked";

        public const string Register_Login_Clicked = "Register_Login_Clicked";
        public const string Register_Login_Reset_Password_Clicked = "Register_Login_Reset_Password_Clicked";

        /// <summary>
        /// Many Register steps pair a Continue_Clicked name with a Skip_Clicked name: Welcome,
        /// Trial_Welcome, Trial_Better, Plan_Wait, Trial_Wait, Redeem, Special_Offer and
        /// Verify_Email.
        /// </summary>
        public const string Register_Welcome_Continue_Clicked = "Register_Welcome_Continue_Clicked";
        public const string Register_Welcome_Skip_Clicked = "Register_Welcome_Skip_Clicked";

        public const string Register_Trial_Welcome_Login_Clicked = "Register_Trial_Welcome_Login_Clicked";
        public const string Register_Trial_Welcome_Continue_Clicked = "Register_Trial_Welcome_Continue_Clicked";
        public const string Register_Trial_Welcome_Skip_Clicked = "Register_Trial_Welcome_Skip_Clicked";

        public const string Register_Trial_Login_Clicked = "Register_Trial_Login_Clicked";
        public const string Register_Trial_Info_Continue_Clicked = "Register_Trial_Info_Continue_Clicked";

        public const string Register_Trial_Plans_Plan_Selected = "Register_Trial_Plans_Plan_Selected";
        public const string Register_Trial_Plans_Continue_Clicked = "Register_Trial_Plans_Continue_Clicked";

        public const string Register_Trial_Better_Continue_Clicked = "Register_Trial_Better_Continue_Clicked";
        public const string Register_Trial_Better_Skip_Clicked = "Register_Trial_Better_Skip_Clicked";

        public const string Register_Create_Account_Skip_Clicked = "Register_Create_Account_Skip_Clicked";

        public const string Register_Plan_Wait_Continue_Clicked = "Register_Plan_Wait_Continue_Clicked";
        public const string Register_Plan_Wait_Skip_Clicked = "Register_Plan_Wait_Skip_Clicked";

        public const string Register_Trial_Wait_Continue_Clicked = "Register_Trial_Wait_Continue_Clicked";
        public const string Register_Trial_Wait_Skip_Clicked = "Register_Trial_Wait_Skip_Clicked";

        public const string Register_Redeem_Continue_Clicked = "Register_Redeem_Continue_Clicked";
        public const string Register_Redeem_Skip_Clicked = "Register_Redeem_Skip_Clicked";

        /// <summary>
        /// Skipping redeem has its own Confirm_Shown/Confirm_Closed pair, like the sign-out and
        /// delete-account confirmations in Settings.
        /// </summary>
        public const string Register_Redeem_Skip_Confirm_Shown = "Register_Redeem_Skip_Confirm_Shown";
        public const string Register_Redeem_Skip_Confirm_Closed = "Register_Redeem_Skip_Confirm_Closed";

        public const string Register_Special_Offer_Continue_Clicked = "Register_Special_Offer_Continue_Clicked";
        public const string Register_Special_Offer_Skip_Clicked = "Register_Special_Offer_Skip_Clicked";
        public const string Register_Special_Offer_Product_Acquire_Failed = "Register_Special_Offer_Product_Acquire_Failed";

        public const string Register_Verify_Email_Continue_Clicked = "Register_Verify_Email_Continue_Clicked";
        public const string Register_Verify_Email_Skip_Clicked = "Register_Verify_Email_Skip_Clicked";

        /// <summary>
        /// The last names report failures with a Failed suffix, as
        /// Register_Special_Offer_Product_Acquire_Failed does above.
        /// </summary>
        public const string Register_Web_Link_Failed = "Register_Web_Link_Failed";
        public const string Register_Trial_Product_Acquire_Failed = "Register_Trial_Product_Acquire_Failed";
        public const string Register_Partner_Config_Failed = "Register_Partner_Config_Failed";
    }
}
