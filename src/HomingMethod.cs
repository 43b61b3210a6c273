namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Method used to search for home are located on a axis
    /// </summary>
    public enum HomingMethod
    {
        /// <summary>
        /// setting does nothing
        /// </summary>
        None = 0,

        /// <summary>
        /// Use negative limit and zero index
        /// </summary>
        NegativeLimitAndIndex = 1,

        /// <summary>
        /// Use positive limit and zero index
        /// </summary>
        PositiveLimitAndIndex = 2,

        /// <summary>
        /// Use positive high'true' level Home switch and negative zero index
        /// </summary>
        PositiveHighHomeAndNegativeIndex = 3,

        /// <summary>
        /// Use positive high'true' level Home switch and positive zero index
        /// </summary>
        PositiveHighHomeAndPositiveIndex = 4,

        /// <summary>
        /// Use negative high'true' level Home switch and positive zero index 
        /// </summary>
        NegativeHighHomeAndPositiveIndex = 5,

        /// <summary>
        /// Use negative high'true' level Home switch and negative zero index 
        /// </summary>
        NegativeHighHomeAndNegativeIndex = 6,

        /// <summary>
        /// Initial direction is positive: search negative, momentary Home, then use negative zero index
        /// </summary>
        MomentaryHomeInitialPositiveNegativeHomeNegativeIndex = 7,

        /// <summary>
        /// Initial direction is positive: search negative, momentary Home, then use positive zero index
        /// </summary>
        MomentaryHomeInitialPositiveNegativeHomePositiveIndex = 8,

        /// <summary>
        /// Initial direction is positive: search positive, momentary Home, then use negative zero index
        /// </summary>
        MomentaryHomeInitialPositivePositiveHomeNegativeIndex = 9,

        /// <summary>
        /// Initial direction is positive: search positive, momentary Home, then use positive zero index
        /// </summary>
        MomentaryHomeInitialPositivePositiveHomePositiveIndex = 10,

        /// <summary>
        /// Initial direction is negative: search negative, momentary Home, then use negative zero index(opposite direction)
        /// </summary>
        MomentaryHomeInitialNegativeNegativeHomeNegativeIndex = 11,

        /// <summary>
        /// Initial direction is negative: search negative, momentary Home, then use positive zero index(opposite direction)
        /// </summary>
        MomentaryHomeInitialNegativeNegativeHomePositiveIndex = 12,

        /// <summary>
        /// Initial direction is negative: search positive, momentary Home, then use negative zero index(reverse direction)
        /// </summary>
        MomentaryHomeInitialNegativePositiveHomeNegativeIndex = 13,

        /// <summary>
        /// Initial direction is negative: search positive, momentary Home, then use positive zero index(opposite direction)
        /// </summary>
        MomentaryHomeInitialNegativePositiveHomePositiveIndex = 14,

        /// <summary>
        /// Use negative limit
        /// </summary>
        NegativeLimit = 17,
        
        /// <summary>
        /// Use positive limit
        /// </summary>
        PositiveLimit = 18,

        /// <summary>
        /// Initial direction is positive: search OTN, high 'true' level Home switch, reverse, then verify OTI
        /// </summary>
        PositiveHighHome1 = 19,

        /// <summary>
        /// Initial direction is positive: search OTI, high'true' level Home switch, reverse, then verify OTN
        /// </summary>
        PositiveHighHome2 = 20,
        
        /// <summary>
        /// Initial direction is negative: search OTN, high 'true' level Home switch, reverse, then verify OTI
        /// </summary>
        NegativeHighHome1 = 21,

        /// <summary>
        /// Initial direction is negative: search OTI, high'true' level Home switch, reverse, then verify OTN
        /// </summary>
        NegativeHighHome2 = 22,

        /// <summary>
        /// Initial direction is positive: search OTN, momentary home, reverse, then verify OTI
        /// </summary>
        MomentaryHomeInitialPositiveNegativeHome1 = 23,
        
        /// <summary>
        /// Initial direction is positive: search OTI, momentary home, reverse, then verify OTN
        /// </summary>
        MomentaryHomeInitialPositiveNegativeHome2 = 24,

        /// <summary>
        /// Initial direction is positive: search OTP, momentary Home, reverse, then verify OTI
        /// </summary>
        MomentaryHomeInitialPositivePositiveHome1 = 25,

        /// <summary>
        /// Initial direction is positive: search OTI, momentary Home, reverse, then verify OTP
        /// </summary>
        MomentaryHomeInitialPositivePositiveHome2 = 26,

        /// <summary>
        /// Initial direction is negative: search OTN, momentary Home, reverse, then verify OTI
        /// </summary>
        MomentaryHomeInitialNegativeNegativeHome1 = 27,

        /// <summary>
        /// Initial direction is negative: search OTI, momentary Home, reverse, then verify OTN
        /// </summary>
        MomentaryHomeInitialNegativeNegativeHome2 = 28,

        /// <summary>
        /// Initial direction is negative: search OTP, momentary Home, reverse, then verify OTI
        /// </summary>
        MomentaryHomeInitialNegativePositiveHome1 = 29,

        /// <summary>
        /// Initial direction is negative: search OTI, momentary Home, reverse, then verify OTP
        /// </summary>
        MomentaryHomeInitialNegativePositiveHome2 = 30,
        
        /// <summary>
        /// Values 15, 16, 31 and 32 are unassigned, so casting one of them gives a value with no
        /// named member.
        /// </summary>
        NegativeIndex = 33,
        
        /// <summary>
        /// Numbers are explicit and not contiguous; code that stores or compares these values must
        /// keep them, not depend on order.
        /// </summary>
        PositiveIndex = 34,

        ZeroMove = 35,

        /// <summary>
        /// Highest defined value; None is 0, so a default HomingMethod means no homing.
        /// </summary>
        Programmed = 36
    }
}
