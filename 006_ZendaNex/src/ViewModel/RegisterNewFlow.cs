namespace ZendaNex.ViewModel
{
    /// <summary>
    /// The first page of a register flow (RegisterNew): sign up or log in, create an account, the
    /// trial and plan offers, redeem a code, verify the e-mail.
    /// </summary>
    public enum RegisterNewFlow
    {
        Register,
        Create,
        Login,
        LoginRedeem,
        Redeem,
        Trial,
        TrialWelcome,
        TrialWait,
        Better,
        PlanWait,
        SpecialOffer,
        VerifyEmail
    }
}
