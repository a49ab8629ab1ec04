/*
 * Holds a user's subscription state as a change-notifying model and derives display flags and
 * strings from it. Each setter stores its value through SetField and, only when that reports a
 * change, raises notifications for the computed properties that depend on it, so bound views
 * refresh text such as Plan, Billing, Usage and RecordingHours. The plan, billing, usage and
 * recording-hours strings are empty while Status is null. Storage figures combine StorageCapacity
 * and StorageFree with a bytes-per-hour estimate picked from the user's video quality setting. The
 * in-app purchase and user store services are resolved when an instance is constructed.
 */
using System;
using System.Globalization;
using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex.Model
{
    public class Subscription : NotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for Type. Null means no managing store is known, so ManagingStore returns
        /// an empty string and IsOtherDeviceManaged and IsECommManaged are false.
        /// </summary>
        private ProductType? type;

        public ProductType? Type
        {
            get { return type; }
            set
            {
                // ManagingStore and the three management flags all read Type, so they are
                // re-announced only when the stored value actually changes.
                if (SetField(ref type, value, nameof(Type)))
                {
                    OnPropertyChanged(nameof(IsThisDeviceManaged));
                    OnPropertyChanged(nameof(IsOtherDeviceManaged));
                    OnPropertyChanged(nameof(IsECommManaged));
                    OnPropertyChanged(nameof(ManagingStore));
                }
            }
        }

        public string ManagingStore
        {
            get
            {
                // Maps each known store type to its display name. Null or any other value reaches
                // the default branch and yields an empty string.
                switch (Type)
                {
                    case ProductType.IOS: return StringResources.AppStoreIOS;
                    case ProductType.Android: return StringResources.AppStoreDroid;
                    case ProductType.EComm: return StringResources.AppStoreEcomm;
                    case ProductType.UWP: return StringResources.AppStoreUWP;
                    default: return string.Empty;
                }
            }
        }

        /// <summary>
        /// Is this subscription managed on this device by our In-App Purchase.
        /// </summary>
        public bool IsThisDeviceManaged => Type == inAppPurchase.ProductType;

        /// <summary>
        /// True only for a known store that is neither e-commerce nor this device's in-app purchase
        /// store. For example, an Android subscription viewed on a device whose purchase service
        /// reports IOS gives true.
        /// </summary>
        public bool IsOtherDeviceManaged => Type != null && Type != ProductType.EComm && Type != inAppPurchase.ProductType;

        public bool IsECommManaged => Type == ProductType.EComm;

        private bool partnerManaged;

        public bool PartnerManaged
        {
            get { return partnerManaged; }
            set { SetField(ref partnerManaged, value, nameof(PartnerManaged)); }
        }

        private SubscriptionStatus? status;

        public SubscriptionStatus? Status
        {
            get { return status; }
            set
            {
                // Each flag and display string that reads Status is re-announced together here,
                // because all of them can change with it.
                if (SetField(ref status, value, nameof(Status)))
                {
                    OnPropertyChanged(nameof(IsTerminal));
                    OnPropertyChanged(nameof(IsLocked));
                    OnPropertyChanged(nameof(IsPendingCancel));
                    OnPropertyChanged(nameof(IsActive));
                    OnPropertyChanged(nameof(IsActiveOrPendingCancel));
                    OnPropertyChanged(nameof(Plan));
                    OnPropertyChanged(nameof(PlanCredits));
                    OnPropertyChanged(nameof(PlanStorage));
                    OnPropertyChanged(nameof(Billing));
                    OnPropertyChanged(nameof(Usage));
                    OnPropertyChanged(nameof(RecordingHours));
                }
            }
        }

        /// <summary>
        /// Backing field for ProductSubscriptionCredits. Zero makes Plan leave credits out of the
        /// plan name, and PlanCredits still shows zero for an active plan.
        /// </summary>
        private int productSubscriptionCredits;

        /// <summary>
        /// Credits given by subscription product.
        /// </summary>
        public int ProductSubscriptionCredits
        {
            get { return productSubscriptionCredits; }
            set
            {
                if (SetField(ref productSubscriptionCredits, value, nameof(ProductSubscriptionCredits)))
                {
                    OnPropertyChanged(nameof(Plan));
                    OnPropertyChanged(nameof(PlanCredits));
                }
            }
        }

        private int credits;

        public int Credits
        {
            get { return credits; }
            set
            {
                // HasCredits and InTrialText both read Credits, so they are re-announced with it.
                if (SetField(ref credits, value, nameof(Credits)))
                {
                    OnPropertyChanged(nameof(HasCredits));
                    OnPropertyChanged(nameof(InTrialText));
                }
            }
        }

        /// <summary>
        /// Count of stored recordings. Usage reads it only for statuses other than Active and
        /// PendingCancel: zero selects the none text, and 1 selects the singular format.
        /// </summary>
        private int storageVideos;

        public int StorageVideos
        {
            get { return storageVideos; }
            set
            {
                if (SetField(ref storageVideos, value, nameof(StorageVideos)))
                {
                    OnPropertyChanged(nameof(Usage));
                }
            }
        }

        private float price;

        public float Price
        {
            get { return price; }
            set
            {
                if (SetField(ref price, value, nameof(Price)))
                {
                    OnPropertyChanged(nameof(Billing));
                }
            }
        }

        /// <summary>
        /// Billing shows this date for Active and PendingCancel statuses. When it is null, the
        /// unknown-date text is shown instead.
        /// </summary>
        private DateTime? nextBillDate;

        public DateTime? NextBillDate
        {
            get { return nextBillDate; }
            set
            {
                if (SetField(ref nextBillDate, value, nameof(NextBillDate)))
                {
                    OnPropertyChanged(nameof(Billing));
                }
            }
        }

        private DateTime? serviceEndDate;

        /// <summary>
        /// Service end date for a fixed length non recurring subscription.
        /// </summary>
        public DateTime? ServiceEndDate
        {
            get { return serviceEndDate; }
            set { SetField(ref serviceEndDate, value, nameof(ServiceEndDate)); }
        }

        /// <summary>
        /// Billing and Usage read this only for statuses other than Active and PendingCancel. Usage
        /// subtracts DateTime.UtcNow from it, so the value is treated as a UTC time.
        /// </summary>
        private DateTime? terminationDate;

        public DateTime? TerminationDate
        {
            get { return terminationDate; }
            set
            {
                if (SetField(ref terminationDate, value, nameof(TerminationDate)))
                {
                    OnPropertyChanged(nameof(Billing));
                    OnPropertyChanged(nameof(Usage));
                }
            }
        }

        /// <summary>
        /// When true, IsTerminal, and therefore IsLocked, is false whatever the Status is.
        /// </summary>
        private bool terminated;

        public bool Terminated
        {
            get { return terminated; }
            set
            {
                if (SetField(ref terminated, value, nameof(Terminated)))
                {
                    OnPropertyChanged(nameof(IsTerminal));
                    OnPropertyChanged(nameof(IsPendingCancel));
                    OnPropertyChanged(nameof(IsLocked));
                }
            }
        }

        /// <summary>
        /// Size in bytes: StorageFree is compared directly with BytesPerHour, and StorageCapacity
        /// is used in the same arithmetic.
        /// </summary>
        private long storageCapacity;

        private long storageFree;

        /// <summary>
        /// MaxCapacity and SubscriptionStorageCapacity are compared only by IsMaxCapacity. Both
        /// start at 0, so IsMaxCapacity is true until MaxCapacity is set above
        /// SubscriptionStorageCapacity.
        /// </summary>
        private int maxCapacity;

        /// <summary>
        /// New record of total storage capacity for a user.
        /// </summary>
        public int MaxCapacity
        {
            get { return maxCapacity; }
            set
            {
                if (SetField(ref maxCapacity, value, nameof(MaxCapacity)))
                {
                    OnPropertyChanged(nameof(IsMaxCapacity));
                }
            }
        }
        private int subscriptionStorageCapacity;

        /// <summary>
        /// New record of storage capacity for a single subscription.
        /// </summary>
        public int SubscriptionStorageCapacity
        {
            get { return subscriptionStorageCapacity; }
            set
            {
                if (SetField(ref subscriptionStorageCapacity, value, nameof(SubscriptionStorageCapacity)))
                {
                    OnPropertyChanged(nameof(IsMaxCapacity));
                }
            }
        }

        /// <summary>
        /// Summary record of total storage capacity for a user.
        /// </summary>
        public long StorageCapacity
        {
            get { return storageCapacity; }
            set
            {
                // The usage fraction, the warning flag, the plan texts, the usage text and
                // HasStorage all read the capacity, so each is re-announced when it changes.
                if (SetField(ref storageCapacity, value, nameof(StorageCapacity)))
                {
                    OnPropertyChanged(nameof(StorageUsageFraction));
                    OnPropertyChanged(nameof(IsStorageUsageAboveWarningThreshold));
                    OnPropertyChanged(nameof(IsThereSpaceForOneRecording));
                    OnPropertyChanged(nameof(Plan));
                    OnPropertyChanged(nameof(PlanStorage));
                    OnPropertyChanged(nameof(Usage));
                    OnPropertyChanged(nameof(HasStorage));
                }
            }
        }

        public long StorageFree
        {
            get { return storageFree; }
            set
            {
                // Free space also changes the free recording hours. RecordingHours is raised
                // through RaiseRecordingHoursChanged, the public helper that does only that.
                if (SetField(ref storageFree, value, nameof(StorageFree)))
                {
                    OnPropertyChanged(nameof(StorageUsageFraction));
                    OnPropertyChanged(nameof(IsStorageUsageAboveWarningThreshold));
                    OnPropertyChanged(nameof(IsThereSpaceForOneRecording));
                    OnPropertyChanged(nameof(Usage));
                    RaiseRecordingHoursChanged();
                }
            }
        }

        /// <summary>
        /// A whole-number percentage, compared with StorageUsageFraction after scaling by 100.
        /// </summary>
        private int storageWarningThreshold;

        /// <summary>
        /// Threshold percentage of usage storage which will trigger the low storage warning.
        /// </summary>
        public int StorageWarningThreshold
        {
            get { return storageWarningThreshold; }
            set
            {
                if (SetField(ref storageWarningThreshold, value, nameof(StorageWarningThreshold)))
                {
                    OnPropertyChanged(nameof(IsStorageUsageAboveWarningThreshold));
                    OnPropertyChanged(nameof(IsThereSpaceForOneRecording));
                }
            }
        }

        /// <summary>
        /// Whether the usage storage is above the low storage warning threshold.
        /// </summary>
        public bool IsStorageUsageAboveWarningThreshold
        {
            // Scales the fraction to a percentage and requires it to be strictly above the
            // threshold. For example, 750 of 1000 bytes used gives 75, which is above a threshold
            // of 70 but not of 75 or 80.
            get { return StorageUsageFraction * 100.0 > StorageWarningThreshold; }
        }

        /// <summary>
        /// Whether there is space for one recording.
        /// A recording is approximated by an hour of video.
        /// </summary>
        public bool IsThereSpaceForOneRecording
        {
            // The comparison is strict, so free space exactly equal to one estimated hour reports
            // no room. At SD quality (629145600 bytes per hour), 700000000 free bytes leaves
            // 70854400 and returns true.
            get { return StorageFree - BytesPerHour > 0; }
        }

        /// <summary>
        /// Bytes of one recording hour approximates 1 hour of video.
        /// </summary>
        private const long bytesPerHourSD = 629145600;
        /// <summary>
        /// Per-hour byte estimates for HD and FHD, used by BytesPerHour alongside the SD value.
        /// FHD, the largest of the three, is also the fallback for any quality that is not matched.
        /// </summary>
        private const long bytesPerHourHD = 943718400;
        private const long bytesPerHourFHD = 1258291200;

        /// <summary>
        /// Fraction of storage used.
        /// </summary>
        public double StorageUsageFraction
        {
            get
            {
                long capacity = StorageCapacity;

                // A zero capacity, which is the default before StorageCapacity is set, returns 0.
                // Dividing by zero in floating point would otherwise give NaN or infinity.
                if (capacity == 0)
                {
                    return 0;
                }

                long used = capacity - StorageFree;

                // Multiplying by 1.0 forces floating-point division. For example, capacity 1000
                // and free 250 give 750 used and 0.75. Free space above capacity gives a negative
                // fraction.
                return used * 1.0 / capacity;
            }
        }

        /// <summary>
        /// Has enough summary subscription record to show usage etc.
        /// </summary>
        public bool HasStorage
        {
            // Reads the backing field. Zero, the default, or a negative capacity counts as having
            // no storage record.
            get { return storageCapacity > 0; }
        }

        /// <summary>
        /// Has enough credit record to show usage etc.
        /// </summary>
        public bool HasCredits
        {
            // Uses this subscription's Credits, which are separate from the User's own credit
            // count.
            get { return credits > 0; }
        }

        public bool IsMaxCapacity
        {
            // Equal values count as being at the maximum, so with both at their default of 0 this
            // returns true.
            get { return subscriptionStorageCapacity >= maxCapacity; }
        }

        public bool IsActive
        {
            get { return Status == SubscriptionStatus.Active; }
        }

        public bool IsPendingCancel
        {
            get { return Status == SubscriptionStatus.PendingCancel; }
        }

        public bool IsActiveOrPendingCancel
        {
            get { return IsActive || IsPendingCancel; }
        }

        public bool IsTerminal
        {
            // False when Status is null, when it is Active, or when Terminated is set.
            // PendingCancel, Suspended and Cancelled statuses therefore count as terminal only
            // while Terminated is false.
            get { return Status.HasValue && Status != SubscriptionStatus.Active && !Terminated; }
        }

        public bool IsLocked
        {
            // Removes PendingCancel from the terminal set. For example, a Suspended,
            // not-terminated subscription is locked, while a PendingCancel one is terminal but not
            // locked.
            get { return IsTerminal && Status != SubscriptionStatus.PendingCancel; }
        }

        /// <summary>
        /// Resolved once per instance from Host.Services during construction. GetRequiredService
        /// throws if a service is not registered, so a Subscription can be created only after both
        /// registrations exist.
        /// </summary>
        private readonly IInAppPurchase inAppPurchase = Host.Services.GetRequiredService<IInAppPurchase>();
        private readonly IUserStoreService userStoreService = Host.Services.GetRequiredService<IUserStoreService>();

        public string Plan
        {
            get
            {
                // A null Status yields an empty plan even when credits or storage are already
                // known.
                if (Status == null)
                {
                    return string.Empty;
                }

                string plan;

                // Builds the plan name from whichever of credits and storage are non-zero: both,
                // credits only, storage only, or otherwise the product title and finally the
                // unknown-plan text. For example, 10 credits with zero capacity uses the
                // credits-only format with 10.
                if (ProductSubscriptionCredits != 0)
                {
                    if (StorageCapacity != 0)
                    {
                        plan = string.Format(CultureInfo.InvariantCulture, StringResources.PlanNameStorageAndCreditsNameFormat, StringTools.GetFileSizeString(StorageCapacity, true, true), ProductSubscriptionCredits);
                    }
                    else
                    {
                        plan = string.Format(CultureInfo.InvariantCulture, StringResources.PlanNameCreditsFormat, ProductSubscriptionCredits);
                    }
                }
                else
                {
                    if (StorageCapacity != 0)
                    {
                        plan = string.Format(CultureInfo.InvariantCulture, StringResources.PlanNameStorageFormat, StringTools.GetFileSizeString(StorageCapacity, true, true));
                    }
                    else
                    {

                        // The product's localized title is used only when neither credits nor
                        // storage are set and the title is non-empty.
                        if (Product != null && !string.IsNullOrEmpty(Product.LocalizedTitle))
                        {
                            plan = Product.LocalizedTitle;
                        }
                        else
                        {
                            plan = StringResources.PlanNameUnknown;
                        }
                    }
                }

                // Wraps the plan name in a status-specific format, passing Status as argument 0
                // and the plan as argument 1. Active and PendingCancel share one format, the two
                // suspended statuses share another, the two cancelled statuses share a third, and
                // any other status uses the unknown format.
                switch (Status)
                {
                    case SubscriptionStatus.Active:
                    case SubscriptionStatus.PendingCancel:
                        return string.Format(CultureInfo.CurrentCulture, StringResources.PlanStatusActiveFormat, Status, plan);
                    case SubscriptionStatus.Suspended:
                    case SubscriptionStatus.SuspendedTerminated:
                        return string.Format(CultureInfo.CurrentCulture, StringResources.PlanStatusSuspendedFormat, Status, plan);
                    case SubscriptionStatus.Cancelled:
                    case SubscriptionStatus.CancelledTerminated:
                        return string.Format(CultureInfo.InvariantCulture, StringResources.PlanStatusCancelledFormat, Status, plan);
                    default:
                        return string.Format(CultureInfo.InvariantCulture, StringResources.PlanStatusUnknownFormat, Status, plan);
                }
            }
        }

        public string PlanCredits
        {
            get
            {
                if (Status == null)
                {
                    return string.Empty;
                }
                else
                {
                    // The cast cannot fail because null was handled above. Only Active and
                    // PendingCancel show the product credit count, even when it is zero.
                    switch ((SubscriptionStatus)Status)
                    {
                        case SubscriptionStatus.Active:
                        case SubscriptionStatus.PendingCancel:
                            return string.Format(CultureInfo.InvariantCulture, StringResources.PlanCreditsFormat, ProductSubscriptionCredits);
                        default:
                            return string.Empty;
                    }
                }
            }
        }

        public string PlanStorage
        {
            get
            {
                if (Status == null)
                {
                    return string.Empty;
                }
                else
                {
                    switch ((SubscriptionStatus)Status)
                    {
                        case SubscriptionStatus.Active:
                        case SubscriptionStatus.PendingCancel:
                            // A zero capacity shows nothing rather than a zero-size storage plan.
                            if (StorageCapacity == 0)
                            {
                                return string.Empty;
                            }
                            else
                            {
                                return string.Format(CultureInfo.InvariantCulture, StringResources.PlanStorageFormat, StringTools.GetFileSizeString(StorageCapacity, true, true));
                            }
                        default:
                            return string.Empty;
                    }
                }
            }
        }

        public string Billing
        {
            get
            {
                if (Status == null)
                {
                    return string.Empty;
                }

                // Starts as the unknown-date text and is replaced only when the date used for the
                // current status is present.
                string billingDate = StringResources.PlanBillingDateUnknown;

                switch (Status)
                {
                    // Active shows the price and the next bill date, using a separate format while
                    // InTrial is set.
                    case SubscriptionStatus.Active:
                        if (NextBillDate.HasValue)
                        {
                            billingDate = NextBillDate.Value.ToString(StringResources.PlanBillingDateFormat, CultureInfo.InvariantCulture);
                        }
                        if (InTrial)
                        {
                            return string.Format(CultureInfo.InvariantCulture, StringResources.PlanBillingStatusActiveTrialFormat, Price, billingDate);
                        }
                        else
                        {
                            return string.Format(CultureInfo.InvariantCulture, StringResources.PlanBillingStatusActiveFormat, Price, billingDate);
                        }
                    case SubscriptionStatus.PendingCancel:
                        if (NextBillDate.HasValue)
                        {
                            billingDate = NextBillDate.Value.ToString(StringResources.PlanBillingDateFormat, CultureInfo.InvariantCulture);
                        }
                        return string.Format(CultureInfo.InvariantCulture, StringResources.PlanBillingStatusPendingCancelFormat, billingDate);
                    // Every status other than Active and PendingCancel reports the termination
                    // date in place of a billing date.
                    default:
                        if (TerminationDate.HasValue)
                        {
                            billingDate = TerminationDate.Value.ToString(StringResources.PlanBillingDateFormat, CultureInfo.InvariantCulture);
                        }
                        return string.Format(CultureInfo.InvariantCulture, StringResources.PlanBillingStatusDefaultFormat, billingDate);
                }
            }
        }

        /// <summary>
        /// Bytes of one recording hour approximates 1 hour of video. This now depend on the quality setting.
        /// </summary>
        /// <returns>Bytes per hour</returns>
        public long BytesPerHour
        {
            get
            {
                // Reads the quality from the user store service on every access, so the estimate
                // follows the current setting. Any quality that is not matched falls through to
                // the FHD value, which gives the lowest hour counts.
                switch (userStoreService.GetVideoQuality())
                {
                    case VideoQuality.SD:
                        return bytesPerHourSD;
                    case VideoQuality.HD:
                        return bytesPerHourHD;
                    case VideoQuality.FHD:
                        return bytesPerHourFHD;
                }

                return bytesPerHourFHD;
            }
        }

        public string RecordingHours
        {
            get
            {
                if (Status == null)
                {
                    return string.Empty;
                }

                switch (Status)
                {
                    case SubscriptionStatus.Active:
                    case SubscriptionStatus.PendingCancel:
                        // Integer division truncates. For example, 1500000000 free bytes at HD
                        // (943718400 per hour) gives 1 and the singular text, and anything under
                        // one hour gives 0 and the none text.
                        long recordingHours = StorageFree / BytesPerHour;

                        if (recordingHours == 0)
                        {
                            return StringResources.PlanRecordingHoursNoneFormat;
                        }

                        return string.Format(CultureInfo.InvariantCulture, (recordingHours == 1) ? StringResources.PlanRecordingHoursFreeSingularFormat : StringResources.PlanRecordingHoursFreePluralFormat, recordingHours);

                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Public so that callers can refresh RecordingHours when something it reads changes
        /// without a setter in this class, such as the video quality behind BytesPerHour.
        /// </summary>
        public void RaiseRecordingHoursChanged()
        {
            OnPropertyChanged(nameof(RecordingHours));
        }

        public string Usage
        {
            get
            {
                if (Status == null)
                {
                    return string.Empty;
                }

                // Used bytes and the percentage are computed up front, but only the Active and
                // PendingCancel branch shows them.
                long used = StorageCapacity - StorageFree;

                string percentage = string.Format(CultureInfo.InvariantCulture, StringResources.PlanUsagePercentageFormat, StorageUsageFraction * 100.0);

                switch (Status)
                {
                    case SubscriptionStatus.Active:
                    case SubscriptionStatus.PendingCancel:
                        return string.Format(CultureInfo.InvariantCulture, StringResources.PlanUsageStatusActiveFormat, StringTools.GetFileSizeString(used, true, true), percentage, StringTools.GetFileSizeString(StorageCapacity, true, true));
                    default:
                        // Without a TerminationDate, days stays at 1, so the recordings are
                        // reported as deleted in one day.
                        int days = 1;
                        
                        if (TerminationDate.HasValue)
                        {
                            // TimeSpan.Days truncates toward zero. A termination 36 hours away
                            // gives 1, and a date already past gives 0 or less, which selects the
                            // none text.
                            days = (TerminationDate.Value - DateTime.UtcNow).Days;
                        }

                        if ((days <= 0) || (StorageVideos == 0))
                        {
                            return StringResources.PlanUsageStatusDefaultNone;
                        }

                        string recordings = string.Format(CultureInfo.CurrentCulture, (StorageVideos == 1) ? StringResources.PlanUsageStatusDefaultRecordingsSingularFormat : StringResources.PlanUsageStatusDefaultRecordingsPluralFormat, StorageVideos);
                        string deletedIn = string.Format(CultureInfo.CurrentCulture, (days == 1) ? StringResources.PlanUsageStatusDefaultDaysSingularFormat : StringResources.PlanUsageStatusDefaultDaysPluralFormat, days);

                        return string.Format(CultureInfo.InvariantCulture, StringResources.PlanUsageStatusDefaultFormat, recordings, deletedIn);
                }
            }
        }

        private bool inTrial;

        /// <summary>
        /// Flag to indicate that subscription is in trial.
        /// </summary>
        public bool InTrial
        {
            get { return inTrial; }
            set
            {
                if (SetField(ref inTrial, value, nameof(InTrial)))
                {
                    // InTrialText switches its format on InTrial, so it is re-announced here.
                    OnPropertyChanged(nameof(InTrialText));
                }
            }
        }

        private string startNowPID;

        /// <summary>
        /// PID token that allows a user to activate (claim) a subscription they are not actively using due to a failure to register for a free trial.
        /// </summary>
        public string StartNowPID
        {
            get { return startNowPID; }
            set { SetField(ref startNowPID, value, nameof(StartNowPID)); }
        }

        /// <summary>
        /// Backing field for Product, read by Plan as a fallback title and by ProductTrialText.
        /// Setting Product re-announces only Product itself.
        /// </summary>
        private Product product;

        /// <summary>
        /// App Store product data the subscription is based on.
        /// </summary>
        public Product Product
        {
            get { return product; }
            set { SetField(ref product, value, nameof(Product)); }
        }

        public string ProductTrialText
        {
            get
            {
                // When Product is null, the null-conditional read leaves trialPeriod null, so the
                // check below also makes sure Product is set before its TrialCredits are read.
                // Outside a trial the result is null, not an empty string.
                string trialPeriod = Product?.LocalizedTrialPeriod;
                if (!InTrial || string.IsNullOrWhiteSpace(trialPeriod))
                {
                    return null;
                }
                // TrialCredits of exactly 1 picks the singular format. The trial period is
                // argument 0 and the credit count is argument 1.
                return string.Format(CultureInfo.CurrentCulture, Product.TrialCredits == 1 ? StringResources.PlanTrialSingularFormat : StringResources.PlanTrialPluralFormat, trialPeriod, Product.TrialCredits);
            }
        }

        public string InTrialText
        {
            get
            {
                // Only the format depends on InTrial; both formats show this subscription's
                // Credits.
                if (InTrial)
                {
                    return string.Format(CultureInfo.CurrentCulture, StringResources.PlanCreditsRemainingTrialFormat, Credits);
                }
                return string.Format(CultureInfo.CurrentCulture, StringResources.PlanCreditsRemainingFormat, Credits);
            }
        }
    }
}
