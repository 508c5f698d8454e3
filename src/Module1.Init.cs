internal partial class Module1
{
    /// <summary>
    /// The decibel constants: 10 log10(e) and twice that, in double and in float.
    /// </summary>
    internal static double TenLog10E, TwentyLog10E;
    internal static float TenLog10EFloat, TwentyLog10EFloat;

    /// <summary>
    /// The module's global initializers, run at load in this order.
    /// </summary>
    static Module1()
    {
        InitTenLog10E();
        InitTwentyLog10E();
        InitTenLog10EFloat();
        InitTwentyLog10EFloat();
    }
}
