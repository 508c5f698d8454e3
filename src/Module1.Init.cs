internal partial class Module1
{
    /// <summary>
    /// The decibel constants: 10 log10(e) and twice that, in double and in float.
    /// </summary>
    internal static double agg, age;
    internal static float agc, aga;

    /// <summary>
    /// The module's global initializers, run at load in this order.
    /// </summary>
    static Module1()
    {
        ccp();
        ccq();
        ccr();
        ccs();
    }
}
