/*
 * Models a user and picks the next suggested subscription action for the in-app purchase and
 * e-commerce flows. Setters store through SetField and re-announce dependent properties when a
 * change is reported. The two action properties read the attached Subscription, the user's own
 * credits, a trial option and the UsesTrials flag. A small extension returns per-quality credit
 * counts, with defaults when no CreditsPerVideoQuality object is available.
 */
using System;
using Xamarin.Forms;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using System.Globalization;

namespace ZendaNex.Model
{
    public class CreditsPerVideoQuality
    {
        public int HD { get; set; }
        public int SD { get; set; }
        public int FHD { get; set; }
    }

    public static class CreditsPerVideoQualityExtensions
    {
        /// <summary>
        /// Returns the configured count for the quality, or a default when the object is null: 1
        /// for SD and HD, and 3 for FHD. A non-null object returns its own value even when that is
        /// 0, and a quality that is not matched returns 1.
        /// </summary>
        public static int GetCreditsForVideoQuality(this CreditsPerVideoQuality creditsPerVideoQuality, VideoQuality videoQuality)
        {
            switch (videoQuality)
            {
                case VideoQuality.SD:
                    return creditsPerVideoQuality?.SD ?? 1;
                case VideoQuality.HD:
                    return creditsPerVideoQuality?.HD ?? 1;
                case VideoQuality.FHD:
                    return creditsPerVideoQuality?.FHD ?? 3;
                default:
                    return 1;
            }

        }
    }


    public class User : NotifyPropertyChanged
    {
        private Subscription subscription;

        public Subscription Subscription
        {
            get { return subscription; }
            set
            {
                if (SetField(ref subscription, value, nameof(Subscription)))
                {
                    OnPropertyChanged(nameof(HasSubscription));
                    OnPropertyChanged(nameof(SubscriptionIAPAction));
                    OnPropertyChanged(nameof(SubscriptionEcommAction));
                }
            }
        }

        public bool HasSubscription => subscription != null;

        private int credits;

        public int Credits
        {
            get { return credits; }
            set {
                if (SetField(ref credits, value, nameof(Credits)))
                {
                    OnPropertyChanged(nameof(HasCredits));
                }
            }
        }

        public bool HasCredits => credits > 0;

        private CreditsPerVideoQuality creditsPerVideoQuality;

        public CreditsPerVideoQuality CreditsPerVideoQuality
        {
            get { return creditsPerVideoQuality; }
            set { SetField(ref creditsPerVideoQuality, value, nameof(CreditsPerVideoQuality)); }
        }

        private int anytimeCredits;

        public int AnytimeCredits
        {
            get { return anytimeCredits; }
            set { SetField(ref anytimeCredits, value, nameof(AnytimeCredits)); }
        }

        private int freeStorageDays;

        public int FreeStorageDays
        {
            get { return freeStorageDays; }
            set
            {
                if (SetField(ref freeStorageDays, value, nameof(FreeStorageDays)))
                {
                    OnPropertyChanged(nameof(FreeStorageDaysText));
                }
            }
        }

        public string FreeStorageDaysText
        {
            get
            {
                // Zero or negative days selects the fixed limited text. Exactly 1 selects the
                // singular format, and any larger count selects the plural format.
                if (freeStorageDays <= 0)
                {
                    return StringResources.FreeStorageDaysLimited;
                }
                else
                {
                    return string.Format(CultureInfo.CurrentCulture, (freeStorageDays == 1) ? StringResources.FreeStorageDaysSingularFormat : StringResources.FreeStorageDaysPluralFormat, freeStorageDays);
                }
            }
        }


        private ProductTypes productTypes;

        public ProductTypes ProductTypes
        {
            get { return productTypes; }
            set
            {
                if (SetField(ref productTypes, value, nameof(ProductTypes)))
                {
                    OnPropertyChanged(nameof(NewSubscriptionsAreThisDeviceManaged));
                }
            }
        }

        bool usesTrials;
        public bool UsesTrials
        {
            get => usesTrials;
            set => SetField(ref usesTrials, value, nameof(UsesTrials));
        }

        bool usesSubscriptions;
        public bool UsesSubscriptions
        {
            get => usesSubscriptions;
            set => SetField(ref usesSubscriptions, value, nameof(UsesSubscriptions));
        }

        bool usesConsumables;
        public bool UsesConsumables
        {
            get => usesConsumables;
            set => SetField(ref usesConsumables, value, nameof(UsesConsumables));
        }

        /// <summary>
        /// Both are resolved from Host.Services during construction. GetRequiredService throws if
        /// either one is not registered.
        /// </summary>
        private readonly IInAppPurchase inAppPurchase = Host.Services.GetRequiredService<IInAppPurchase>();
        private readonly IOptions<OBEOptions> obeOptions = Host.Services.GetRequiredService<IOptions<OBEOptions>>();

        /// <summary>
        /// Whether a new subscription should be this device managed.
        /// </summary>
        public bool NewSubscriptionsAreThisDeviceManaged
        {
            get
            {
                // When no subscription product type is known, because ProductTypes or its
                // Subscriptions is null, the result is true.
                if (productTypes?.Subscriptions != null)
                {
                    return productTypes.Subscriptions == inAppPurchase.ProductType;
                }

                return true;
            }
        }

        /// <summary>
        /// Change notification for this value is raised only when the Subscription reference is
        /// replaced.
        /// </summary>
        public UserSubscriptionIAPAction SubscriptionIAPAction
        {
            get
            {
                // Checks run in priority order and the first match wins. A trial with no user
                // credits asks to start the plan now before any status check. HasCredits here is
                // the user's own count, not the subscription's.
                if (HasSubscription)
                {
                    // User has subscription

                    if (Subscription.InTrial && !HasCredits)
                    {
                        return UserSubscriptionIAPAction.StartMyPlanNow;
                    }
                    // A Terminated subscription skips these checks and falls through to
                    // SeePlansFancy. Otherwise, a terminal status leads to SeePlans, a missing
                    // storage record to AddStorage, capacity below the maximum to Upgrade, and
                    // capacity at the maximum to None.
                    if (!Subscription.Terminated)
                    {
                        if (Subscription.IsTerminal)
                        {
                            return UserSubscriptionIAPAction.SeePlans;
                        }

                        if (!Subscription.HasStorage)
                        {
                            return UserSubscriptionIAPAction.AddStorage;
                        }

                        if (!Subscription.IsMaxCapacity)
                        {
                            return UserSubscriptionIAPAction.Upgrade;
                        }

                        return UserSubscriptionIAPAction.None;
                    }
                }
                else
                {
                    // No subscription
                    if (obeOptions.Value.UseTrial && UsesTrials)
                    {
                        return UserSubscriptionIAPAction.StartMyFreeTrial;
                    }
                }

                // Reached with no subscription when the trial option or UsesTrials is off, and
                // with a Terminated subscription that is not in a credit-less trial.
                return UserSubscriptionIAPAction.SeePlansFancy;
            }
        }

        public UserSubscriptionEcommAction SubscriptionEcommAction
        {
            get
            {
                if (HasSubscription)
                {
                    // Follows the same order as SubscriptionIAPAction, preceded by two e-commerce
                    // checks. PendingCancel asks to uncancel even when Terminated is set. A locked
                    // subscription, which cannot be Terminated, asks to restart. Both checks come
                    // ahead of the trial check.
                    if (Subscription.IsPendingCancel)
                    {
                        return UserSubscriptionEcommAction.Uncancel;
                    }
                    if (Subscription.IsLocked)
                    {
                        return UserSubscriptionEcommAction.Restart;
                    }
                    if (Subscription.InTrial && !HasCredits)
                    {
                        return UserSubscriptionEcommAction.StartMyPlanNow;
                    }
                    if (!Subscription.Terminated)
                    {
                        if (Subscription.IsTerminal)
                        {
                            return UserSubscriptionEcommAction.SeePlans;
                        }

                        if (!Subscription.HasStorage)
                        {
                            return UserSubscriptionEcommAction.AddStorage;
                        }

                        if (!Subscription.IsMaxCapacity)
                        {
                            return UserSubscriptionEcommAction.Upgrade;
                        }

                        return UserSubscriptionEcommAction.None;
                    }
                }
                else
                {
                    // No subscription
                    if (obeOptions.Value.UseTrial && UsesTrials)
                    {
                        return UserSubscriptionEcommAction.StartMyFreeTrial;
                    }
                }

                // Reached with no subscription when trials are not offered, and with a Terminated
                // subscription that matches none of the checks above.
                return UserSubscriptionEcommAction.SeePlansFancy;
            }
        }

        private int pendingEmailVerifyFreeCredits;

        public int PendingEmailVerifyFreeCredits
        {
            get { return pendingEmailVerifyFreeCredits; }
            set { SetField(ref pendingEmailVerifyFreeCredits, value, nameof(PendingEmailVerifyFreeCredits)); }
        }

        private DateTime created;

        public DateTime Created
        {
            get { return created; }
            set { SetField(ref created, value, nameof(Created)); }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set { SetField(ref name, value, nameof(Name)); }
        }

        private string email;

        public string Email
        {
            get { return email; }
            set { SetField(ref email, value, nameof(Email)); }
        }

        Partner partner;

        public Partner Partner
        {
            get { return partner; }
            set { SetField(ref partner, value, nameof(Partner)); }
        }
    }
}
