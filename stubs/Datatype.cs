// Stand-in for the CAD host's API (units): distances and their real unit conversion.
namespace Tekla.Structures.Datatype
{
    public struct Distance
    {
        public enum UnitType { MILLIMETER, CENTIMETER, METER, INCH, FOOT }

        static readonly double[] millimetres = { 1, 10, 1000, 25.4, 304.8 };

        /// <summary>The host's current units, made known by Dialogs.SetSettings.</summary>
        public static UnitType CurrentUnitType { get; set; }

        readonly double millimetreValue;

        public Distance(double value, UnitType unit)
        {
            millimetreValue = value * millimetres[(int)unit];
        }

        public double ConvertTo(UnitType unit)
        {
            return millimetreValue / millimetres[(int)unit];
        }
    }
}
