internal partial class Module1
{
    // The decibel constants: 10 log10(e) and twice that, in double and in float.
    internal static double agg, age;
    internal static float agc, aga;

    // The module's global initializers, run at load in this order.
    static Module1()
    {
        ccp();
        ccq();
        ccr();
        ccs();
    }
}
