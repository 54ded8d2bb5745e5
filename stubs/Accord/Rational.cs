// Stand-in for Accord.Math.Rational (Accord is not served): a frame rate given as a number.
namespace Accord.Math
{
    public struct Rational
    {
        public double Value { get; }

        public Rational(double value)
        {
            Value = value;
        }
    }
}
