/*
 * Product is a store offering whose plain fields are filled from a catalogue response, and whose
 * read-only properties build display text from them. Period strings such as SubscriptionPeriod and
 * TrialPeriod take the form "length:unit", for example "3:M". The private TimePeriod class parses
 * that form and renders it as a hyphenated label, a singular or plural phrase, or a day count. The
 * derived properties carry JsonIgnore, so they are left out of serialized output. Selected is the
 * one property whose setter goes through the base class's SetField; all other settable members are
 * plain auto-properties.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    public class Product : NotifyPropertyChanged
    {
        private bool selected;

        public string ProductIdentifier { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int? Credits { get; set; }
        public string TrialPeriod { get; set; }
        public int? TrialCredits { get; set; }
        public string SubscriptionPeriod { get; set; }
        public int? SubscriptionCredits { get; set; }
        public long? SubscriptionStorageCapacity { get; set; }
        public bool MostPopular { get; set; }
        public double PriceUSD { get; set; }
        public string LocalizedTitle { get; set; }
        public string LocalizedDescription { get; set; }
        public double Price { get; set; }
        public string LocalizedPrice { get; set; }
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Holds a parsed period. It is built only by FromEcommString, which always sets Unit to
        /// one of 'D', 'W', 'M' or 'Y'.
        /// </summary>
        private sealed class TimePeriod
        {
            public sealed class TimeUnit
            {
                public char Value { get; set; }

                /// <summary>
                /// Each of the three renderers maps the same four unit letters to resource strings,
                /// and each returns null for any other letter.
                /// </summary>
                public string ToAbbreviation()
                {
                    switch (Value)
                    {
                        case 'D': return StringResources.TimeUnitAbbreviationDay;
                        case 'W': return StringResources.TimeUnitAbbreviationWeek;
                        case 'M': return StringResources.TimeUnitAbbreviationMonth;
                        case 'Y': return StringResources.TimeUnitAbbreviationYear;
                    }
                    return null;
                }

                public override string ToString()
                {
                    switch (Value)
                    {
                        case 'D': return StringResources.TimeUnitDay;
                        case 'W': return StringResources.TimeUnitWeek;
                        case 'M': return StringResources.TimeUnitMonth;
                        case 'Y': return StringResources.TimeUnitYear;
                    }
                    return null;
                }

                public string ToPluralString()
                {
                    switch (Value)
                    {
                        case 'D': return StringResources.TimeUnitDays;
                        case 'W': return StringResources.TimeUnitWeeks;
                        case 'M': return StringResources.TimeUnitMonths;
                        case 'Y': return StringResources.TimeUnitYears;
                    }
                    return null;
                }
            }

            public int Length { get; set; }
            public TimeUnit Unit { get; set; }

            /// <summary>
            /// Joins the count and the singular unit name with a hyphen, so "3:M" becomes "3-"
            /// followed by TimeUnitMonth.
            /// </summary>
            public override string ToString()
            {
                return Length.ToString(CultureInfo.InvariantCulture) + "-" + Unit.ToString();
            }

            /// <summary>
            /// A length of exactly 1 uses the singular name and any other length uses the plural,
            /// so "1:W" gives "1 " plus TimeUnitWeek and "2:W" gives "2 " plus TimeUnitWeeks.
            /// </summary>
            public string ToPluralString()
            {
                return Length.ToString(CultureInfo.InvariantCulture) + " " + (Length == 1 ? Unit.ToString() : Unit.ToPluralString());
            }

            /// <summary>
            /// Converts to whole days using fixed factors: 7 per week, 30 per month and 365 per
            /// year. For example, "2:W" gives "14 " followed by TimeUnitDays.
            /// </summary>
            public string ToDays()
            {
                switch(Unit.Value)
                {
                    case 'D':
                        return Length.ToString() + " " + StringResources.TimeUnitDays;

                    case 'W':
                        return (Length*7).ToString() + " " + StringResources.TimeUnitDays;

                    case 'M':
                        return (Length*30).ToString() + " " + StringResources.TimeUnitDays;

                    case 'Y':
                        return (Length*365).ToString() + " " + StringResources.TimeUnitDays;

                }

                return null;
            }

            /// <summary>
            /// "3:M" splits on ':' into "3" and "M", giving Length 3 and Unit 'M'. Null or empty
            /// input returns null without logging. A missing colon, a non-numeric count or an
            /// unknown unit letter (the check is case-sensitive) raises an exception, which is
            /// logged and then turned into a null result.
            /// </summary>
            public static TimePeriod FromEcommString(string period)
            {
                try
                {
                    if (!string.IsNullOrEmpty(period))
                    {
                        var parts = period.Split(':');
                        int length = int.Parse(parts[0], CultureInfo.InvariantCulture);
                        char unit = parts[1][0];
                        switch (unit)
                        {
                            case 'D':
                            case 'W':
                            case 'M':
                            case 'Y':
                                return new TimePeriod() { Length = length, Unit = new TimeUnit() { Value = unit } };

                            default:
                                throw new InvalidOperationException("Unsupported unit type " + unit);
                        }
                    }
                }
                catch (Exception exc)
                {
                    Logger.Log("ERROR: TimePeriod.FromString: Exception - " + exc.Message);
                }

                return null;
            }
        }

        /// <summary>
        /// Returns only the title, possibly null or empty, when either argument is null or empty.
        /// </summary>
        public static string CombineTitleAndPrice(string localizedTitle, string localizedPriceExtended)
        {
            if (!string.IsNullOrEmpty(localizedTitle) && !string.IsNullOrEmpty(localizedPriceExtended))
            {
                return string.Format(CultureInfo.CurrentCulture, StringResources.CombinedTitleAndPriceFormat, localizedTitle, localizedPriceExtended);
            }
            else
            {
                return localizedTitle;
            }
        }

        /// <summary>
        /// If the period cannot be parsed, tp is null and the dereference throws. The empty catch
        /// absorbs that exception, so control falls through and the bare price is returned, as it
        /// also is when either input is empty.
        /// </summary>
        public static string CombinePriceAndPeriod(string localizedPrice, string subscriptionPeriod)
        {
            if (!string.IsNullOrEmpty(localizedPrice) && !string.IsNullOrEmpty(subscriptionPeriod))
            {
                try
                {
                    TimePeriod tp = TimePeriod.FromEcommString(subscriptionPeriod);
                    if (tp.Length == 1)
                        return string.Format(CultureInfo.CurrentCulture, StringResources.CombinedPriceAndPeriodSingularFormat, localizedPrice, tp.Unit.ToString().ToLowerInvariant());
                    else
                        return string.Format(CultureInfo.CurrentCulture, StringResources.CombinedPriceAndPeriodPluralFormat, localizedPrice, tp.ToPluralString().ToLowerInvariant());
                }
                catch {}
            }
            return localizedPrice;
        }

        [JsonIgnore]
        public string LocalizedPriceExtended
        {
            get
            {
                // Feeds LocalizedTitleAndPrice, so a subscription's period appears in both
                // strings.
                return CombinePriceAndPeriod(LocalizedPrice, SubscriptionPeriod);
            }
        }

        [JsonIgnore]
        public string LocalizedTitleAndPrice
        {
            get
            {
                return CombineTitleAndPrice(LocalizedTitle, LocalizedPriceExtended);
            }
        }

        [JsonIgnore]
        public string LocalizedTrialPeriod
        {
            get
            {
                // Returns null when TrialPeriod is missing or cannot be parsed.
                return TimePeriod.FromEcommString(TrialPeriod)?.ToString();
            }
        }

        [JsonIgnore]
        public string LocalizedTrialPeriodDays
        {
            get
            {
                return TimePeriod.FromEcommString(TrialPeriod)?.ToDays();
            }
        }

        [JsonIgnore]
        public string LocalizedSubscriptionStorageCapacity
        {
            get
            {
                // Treats the stored value as gigabytes, and null counts as 0. For example, 500
                // gives "500 " plus SizeUnitGB, while 1500 crosses the threshold of 1000 and gives
                // "1.5 " plus SizeUnitTB.
                decimal capacityDecimal = new decimal(SubscriptionStorageCapacity ?? 0);
                string unit = StringResources.SizeUnitGB;
                if (capacityDecimal >= 1000)
                {
                    capacityDecimal /= 1000;
                    unit = StringResources.SizeUnitTB;
                }
                return capacityDecimal.ToString(CultureInfo.InvariantCulture) + " " + unit;
            }
        }

        [JsonIgnore]
        public bool HasSubscriptionCredits
        {
            get
            {
                // A null value and a value of zero both count as having no credits.
                return SubscriptionCredits != null && SubscriptionCredits.Value != 0;
            }
        }

        [JsonIgnore]
        public bool HasSubscriptionStorageCapacity
        {
            get
            {
                return SubscriptionStorageCapacity != null && SubscriptionStorageCapacity.Value != 0;
            }
        }

        [JsonIgnore]
        public bool HasSubscriptionCreditsAndStorageCapacity
        {
            get
            {
                return HasSubscriptionCredits && HasSubscriptionStorageCapacity;
            }
        }

        [JsonIgnore]
        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                SetField(ref selected, value);
            }
        }
    }
}
