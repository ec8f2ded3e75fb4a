/*
 * Holds only enumerations, with no logic. At top level they name banner sizes, analytics choices,
 * ad queue modes and store platforms; the namespaced groups carry option sets for the ad SDKs they
 * share names with. Members given explicit numbers keep those numbers wherever they are stored or
 * compared, so editing one changes what it matches. Members without numbers count up from zero in
 * declaration order.
 */
using System;

public  enum AdNetworkTypeBanner
{
    ADMOBBANNER = 28
}

public enum AdmobBannerSize
{
    Banner=  1,
    MediumRectangle = 2,
    IABBanner = 3,
    Leaderboard = 4,
    SmartBanner = 5
}
public enum Analytics
{
    /// <summary>
    /// NoAnalytics is zero, so an Analytics field left at its default value reads as no analytics.
    /// </summary>
    NoAnalytics = 0,
    Google = 16,
    Flurry = 17
}
public enum CAAnalytics
{
    FireBaseAnalytics = 1,
    GoogleAnalytics = 2,
    FlurryAnalytics = 3
}
public enum NativeAds
{
    ADMOBNATIVEAD = 27
}
public enum AdNetworkQueueType
{
    /// <summary>
    /// Both members are numbered from 1, so a default zero value matches neither queue mode.
    /// </summary>
    RoundRobin = 1,
    Priority = 2
}

namespace ChartboostSDK
{
    /// <summary>
    /// Unnumbered members take 0 to 3 in order, so inserting a member shifts the value of every
    /// member after it.
    /// </summary>
    public enum CBClickError
    {
        UriInvalid,
        UriUnrecognized,
        AgeGateFailure,
        Internal
    }
    public enum CBLevelType
    {
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA = 2,
        CHARACTER_LEVEL = 3,
        OTHER_SEQUENTIAL = 4,
        OTHER_NONSEQUENTIAL = 5
    }
    public enum CBStatusBarBehavior
    {
        Ignore,
        RespectButtons,
        Respect
    }
}

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
    public enum NativeAdType
    {
        CustomTemplate
    }
}

namespace AdColony
{
    public enum AdMetadataEducationLevelType
    {
        Unknown,
        GradeSchool,
        SomeHighSchool,
        HighSchool,
        SomeCollege,
        AssociateDegree,
        BachelorDegree,
        GraduateDegree
    }

    public enum AdMetadataGenderType
    {
        Unknown,
        Male,
        Female
    }

    public enum AdMetadataMaritalStatusType
    {
        Unknown,
        Single,
        Married
    }

    public enum AdOrientationType
    {
        AdColonyOrientationPortrait,
        AdColonyOrientationLandscape,
        AdColonyOrientationAll
    }
    public enum AdZoneType
    {
        AdColonyZoneTypeInterstitial,
        AdColonyZoneTypeBanner,
        AdColonyZoneTypeNative
    }

    public enum AdsIAPEngagementType
    {
        AdColonyIAPEngagementEndCard,
        AdColonyIAPEngagementOverlay
    }
    /// <summary>
    /// As flags these values combine bitwise: None is zero with no bit set, and Toast together with
    /// Modal gives 3.
    /// </summary>
    [Flags]
    public enum PubServicesNotificationType
    {
        None = 0,
        Toast = 1,
        Modal = 2
    }
    [Flags]
    public enum PubServicesPushNotificationType
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 3
    }
    public enum PubServicesStatusType
    {
        Unknown,
        Unavailable,
        Connecting,
        Available,
        Invisible,
        Maintenance,
        Disabled,
        Banned
    }
}

public enum Platform
{
    Google = 41,
    Apple = 42,
    Amazon = 43
}
