/*
 * Stores a length that stays null until set. It keeps the number in the unit it was given (metres,
 * international feet or US survey feet), together with a cached split of the US-feet value into
 * whole feet, inches and sixteenths. Each SetValue overload converts its input to one of those
 * stored units. It then builds the split through USFeet_to_USFeet16, or, for feet/inch input,
 * derives the decimal from the parts. Decimal reads convert on demand through the static factor
 * functions, which mostly pass through metres, while feet/inch reads return the cached parts.
 * Numeric reads throw while null and string reads return "-". negativeZero carries the sign
 * whenever whole feet is 0, since an int cannot hold -0.
 */
using System;
using ConstructionDataManager.Helper;

namespace ConstructionDataManager
{
    public class DistanceValue
    {
        /// <summary>
        /// Only the CheckRange overloads read the decimal and feet limits here; the setters test
        /// just the inch, Inch2 and Inch16 bounds.
        /// </summary>
        public const double MinMetre = -99999999.999;
        public const double MaxMetre = 99999999.999;
        public const double MinIntFeetDecimal = -99999999.99;
        public const double MaxIntFeetDecimal = 99999999.99;
        public const double MinUsFeetDecimal = -99999999.99;
        public const double MaxUsFeetDecimal = 99999999.99;
        public const int MinFeet16 = -99999999;
        public const int MaxFeet16 = 99999999;
        /// <summary>
        /// Inches within one foot, 0 to 11, used when feet holds the whole-foot part; the Inch2
        /// pair below bounds a bare inch count, which may be negative.
        /// </summary>
        public const int MinInch = 0;
        public const int MaxInch = 11;
        public const int MinInch2 = -999999999;
        public const int MaxInch2 = 999999999;
        /// <summary>
        /// Sixteenths of an inch, 0 to 15; a rounded value of 16 is carried into the next inch.
        /// </summary>
        public const int MinInch16 = 0;
        public const int MaxInch16 = 15;
        public const double MinMillimetre = -99999999999.0;
        public const double MaxMillimetre = 99999999999.0;
        public const double MinUsInchDecimal = -999999999.99;
        public const double MaxUsInchDecimal = 999999999.99;

        /// <summary>
        /// International feet per metre, about 1 / 0.3048.
        /// </summary>
        public const double MeterToIntFeetFactor = 3.2808399;
        /// <summary>
        /// The US survey foot is 1200/3937 m, so metres × 3937 / 1200 gives US feet; the two parts
        /// are divided at each use.
        /// </summary>
        public const double MeterToUsFeetFactor1 = 3937.0;
        public const double MeterToUsFeetFactor2 = 1200.0;
        public const double MeterToMillimeterFactor = 1000;
        public const double UsFeetToUsInchFactor = 12;


        /// <summary>
        /// Starts true, so a default-constructed value throws from numeric reads and prints "-"
        /// until a SetValue call.
        /// </summary>
        bool isNull = true;
        

        bool negativeZero;
        // only 0 as value
        // 0 is false, -0 is true in a bool

        ValueUnit floatUnit;
        /// <summary>
        /// Holds the number in floatUnit; millimetre and decimal-inch input are converted to metres
        /// or US feet before being stored here.
        /// </summary>
        double floatValue;
        /// <summary>
        /// Cached US-feet split: feet carries the sign, while inch (0–11) and inch16 (0–15) are
        /// magnitudes.
        /// </summary>
        int feet;
        int inch;
        int inch16;

        /// <summary>
        /// Leaves the value null; a SetValue overload must run before numeric reads.
        /// </summary>
        public DistanceValue()
        { }

        public DistanceValue(ValueUnit floatUnit, double floatValue)
        {
            this.SetValue(floatUnit, floatValue);
        }

        public DistanceValue(DisplayUnit displayUnit, double floatValue)
        {
            this.SetValue(displayUnit, floatValue);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException unless displayUnit is USFeetInch16.
        /// </summary>
        public DistanceValue(DisplayUnit displayUnit, int feet, int inch, int inch16, bool negativeZero)
        {
            this.SetValue(displayUnit, feet, inch, inch16, negativeZero);
        }

        /// <summary>
        /// Copies every field, including the cached feet/inch parts, so the clone needs no
        /// reconversion; it is returned as object, so callers cast back.
        /// </summary>
        public object Clone()
        {
            DistanceValue clone = new DistanceValue();
            clone.isNull = this.isNull;
            clone.negativeZero = this.negativeZero;
            clone.floatUnit = this.floatUnit;
            clone.floatValue = this.floatValue;
            clone.feet = this.feet;
            clone.inch = this.inch;
            clone.inch16 = this.inch16;
            return clone;
        }


        /// <summary>
        /// Stores the value as given, then rebuilds the feet/inch cache by way of US feet. Metre
        /// input 1 gives 3937/1200 ≈ 3.28083 ft, which splits to 3 ft 3 in and 6/16.
        /// </summary>
        public void SetValue(ValueUnit floatUnit, double floatValue)
        {
            this.floatUnit = floatUnit;
            this.floatValue = floatValue;
            this.isNull = false;

            switch(floatUnit)
            {
                case ValueUnit.Metre:
                    DistanceValue.USFeet_to_USFeet16(DistanceValue.Meter_to_USFeet(floatValue), ref this.feet, ref this.inch, ref this.inch16, ref this.negativeZero);
                    break;
                case ValueUnit.IntFeetDecimal:
                    DistanceValue.USFeet_to_USFeet16(DistanceValue.IntFeet_to_USFeet(floatValue), ref this.feet, ref this.inch, ref this.inch16, ref this.negativeZero);
                    break;
                case ValueUnit.USFeetDecimal:
                    DistanceValue.USFeet_to_USFeet16(floatValue, ref this.feet, ref this.inch, ref this.inch16, ref this.negativeZero);
                    break;
            }
        }

        /// <summary>
        /// Maps each display unit to a stored unit. Millimetre is divided by 1000 and kept as
        /// Metre, and USInchDecimal is divided by 12 and kept as USFeetDecimal, so FloatUnit
        /// reports metres or US feet for them. For example, 1500 mm is stored as Metre 1.5 and 30
        /// in as US feet 2.5.
        /// </summary>
        public void SetValue(DisplayUnit floatUnit, double floatValue)
        {
            this.isNull = false;

            switch(floatUnit)
            {
                case DisplayUnit.Metre:
                    this.floatUnit = ValueUnit.Metre;
                    this.floatValue = floatValue;
                    DistanceValue.USFeet_to_USFeet16(DistanceValue.Meter_to_USFeet(floatValue), ref this.feet, ref this.inch, ref this.inch16, ref this.negativeZero);
                    break;

                case DisplayUnit.Millimetre:
                    this.floatUnit = ValueUnit.Metre;
                    this.floatValue = DistanceValue.Millimeter_to_Meter(floatValue);
                    DistanceValue.USFeet_to_USFeet16(DistanceValue.Meter_to_USFeet(this.floatValue), ref this.feet, ref this.inch, ref this.inch16, ref this.negativeZero);
                    break;

                case DisplayUnit.USFeetDecimal:
                    this.floatUnit = ValueUnit.USFeetDecimal;
                    this.floatValue = floatValue;
                    DistanceValue.USFeet_to_USFeet16(this.floatValue, ref this.feet, ref this.inch, ref this.inch16, ref this.negativeZero);
                    break;

                case DisplayUnit.IntFeetDecimal:
                    this.floatUnit = ValueUnit.IntFeetDecimal;
                    this.floatValue = floatValue;
                    DistanceValue.USFeet_to_USFeet16(DistanceValue.IntFeet_to_USFeet(this.floatValue), ref this.feet, ref this.inch, ref this.inch16, ref this.negativeZero);
                    break;

                case DisplayUnit.USInchDecimal:
                    this.floatUnit = ValueUnit.USFeetDecimal;
                    this.floatValue = DistanceValue.USInch_to_UsFeet(floatValue);
                    DistanceValue.USFeet_to_USFeet16(this.floatValue, ref this.feet, ref this.inch, ref this.inch16, ref this.negativeZero);
                    break;
            }
        }

        /// <summary>
        /// Feet is not range-checked here. inch must be 0–11 and inch16 0–15, or
        /// ArgumentOutOfRangeException is thrown before any field changes.
        /// </summary>
        public void SetValue(DisplayUnit displayUnit, int feet, int inch, int inch16, bool negativeZero)
        {
            if(displayUnit != DisplayUnit.USFeetInch16)
            {
                throw new ArgumentOutOfRangeException("displayUnit", displayUnit.ToString());
            }

            if(inch < DistanceValue.MinInch || inch > DistanceValue.MaxInch)
            {
                throw new ArgumentOutOfRangeException("inch", inch.ToString());
            }

            if(inch16 < DistanceValue.MinInch16 || inch16 > DistanceValue.MaxInch16)
            {
                throw new ArgumentOutOfRangeException("inch16", inch16.ToString());
            }

            this.feet = feet;
            this.inch = inch;
            this.inch16 = inch16;
            // The flag is kept only at zero feet, where the int cannot carry the sign; with
            // nonzero feet, the sign of feet decides.
            this.negativeZero = (feet == 0 ? negativeZero : false);
            this.floatUnit = ValueUnit.USFeetDecimal;
            // The decimal is derived from the parts. For 5 ft 6 in 8/16 it is 5 + 0.5 + 8/192 =
            // 5.54166… before RoundDouble with 0.001 is applied.
            this.floatValue = DistanceValue.USFeet16_to_USFeet(feet, inch, inch16, negativeZero);
            this.isNull = false;
        }

        /// <summary>
        /// Takes a total inch count, which may be negative, plus sixteenths; the inch range is the
        /// wider Inch2 bound.
        /// </summary>
        public void SetValue(DisplayUnit displayUnit, int inch, int inch16, bool negativeZero)
        {
            if(displayUnit != DisplayUnit.USInch16)
            {
                throw new ArgumentOutOfRangeException("displayUnit", displayUnit.ToString());
            }

            if(inch < DistanceValue.MinInch2 || inch > DistanceValue.MaxInch2)
            {
                throw new ArgumentOutOfRangeException("inch", inch.ToString());
            }

            if(inch16 < DistanceValue.MinInch16 || inch16 > DistanceValue.MaxInch16)
            {
                throw new ArgumentOutOfRangeException("inch16", inch16.ToString());
            }

            // Integer division truncates toward zero and the remainder is taken of the magnitude,
            // so -30 in becomes feet -2, inch 6, and -6 in becomes feet 0, inch 6, with the sign
            // kept in negativeZero.
            this.feet = inch / 12;
            this.inch = System.Math.Abs(inch) % 12;
            this.inch16 = inch16;
            // With inch 0 the caller's flag is the only sign. Otherwise the flag is true exactly
            // when the feet part is 0 and the count is negative: -6 in gives true, while -30 in
            // gives false because feet is -2.
            this.negativeZero = (inch == 0 ? negativeZero : this.feet == 0 && inch < 0);
            this.floatUnit = ValueUnit.USFeetDecimal;
            // The caller's flag is passed on, but USInch16_to_UsFeet reads it only when inch is 0.
            // For 30 in 4/16 the result is 2.5 + 4/192 = 2.52083… ft before rounding.
            this.floatValue = DistanceValue.USInch16_to_UsFeet(inch, inch16, negativeZero);
            this.isNull = false;
        }

        /// <summary>
        /// Reading returns the flag. Assigning does not read the given value: the setter resets
        /// every field to the null state, with Metre as the unit and zeroed parts.
        /// </summary>
        public bool IsNull
        {
            get { return this.isNull; }
            set
            {
                this.isNull = true;
                this.negativeZero = false;
                this.floatUnit = ValueUnit.Metre;
                this.floatValue = 0.0;
                this.feet = 0;
                this.inch = 0;
                this.inch16 = 0;
            }
        }

        /// <summary>
        /// Returns the number in the unit FloatUnit reports, with no conversion; throws while null.
        /// </summary>
        public double FloatValue
        {
            get
            {
                if(this.isNull == true)
                { throw new InvalidOperationException("DistanceValue is Null"); }
                return this.floatValue;
            }
        }

        public ValueUnit FloatUnit
        {
            get
            {
                if(this.isNull == true)
                { throw new InvalidOperationException("DistanceValue is Null"); }
                return this.floatUnit;
            }
        }

        /// <summary>
        /// Converts from the stored unit. A value stored in metres comes back unchanged, so it
        /// round-trips with no factor error.
        /// </summary>
        public double ToMetre()
        {
            if(this.isNull == true)
            { throw new InvalidOperationException("DistanceValue is Null"); }
            switch(this.floatUnit)
            {
                case ValueUnit.IntFeetDecimal:
                    return DistanceValue.IntFeet_to_Meter(this.floatValue);

                case ValueUnit.USFeetDecimal:
                    return DistanceValue.USFeet_to_Meter(this.floatValue);

                default: // case ValueUnit.Metre:
                    return this.floatValue;
            }
        }

        /// <summary>
        /// "#0.000" gives at least one integer digit and exactly three decimals, so 1.5 becomes
        /// "1.500". The decimal separator follows the current culture, and a null value shows "-"
        /// instead of throwing.
        /// </summary>
        public string ToMetreString()
        {
            if(this.isNull == false)
            {
                return String.Format("{0:#0.000}", this.ToMetre());
            }
            return "-";
        }

        /// <summary>
        /// Same null handling, but uses the default double ToString, with no fixed number of
        /// decimals.
        /// </summary>
        public string ToMetreStringRaw()
        {
            if(this.isNull == false)
            {
                return this.ToMetre().ToString();
            }
            return "-";
        }

        /// <summary>
        /// Throws while null, through ToMetre. The result passes through metres, so a US-feet value
        /// picks up the survey-foot factor.
        /// </summary>
        public double ToMillimetre()
        {
            return DistanceValue.MeterToMillimeterFactor * this.ToMetre();
        }

        public string ToMillimetreString()
        {
            if(this.isNull == false)
            {
                return String.Format("{0:#0.000}", this.ToMillimetre());
            }
            return "-";
        }

        public string ToMillimetreStringRaw()
        {
            if(this.isNull == false)
            {
                return this.ToMillimetre().ToString();
            }
            return "-";
        }

        /// <summary>
        /// Int feet are reached from US feet by way of metres: the value is multiplied by 1200/3937
        /// and then by 3.2808399.
        /// </summary>
        public double ToIntFeet()
        {
            if(this.isNull == true)
            { throw new InvalidOperationException("DistanceValue is Null"); }
            switch(this.floatUnit)
            {
                case ValueUnit.Metre:
                    return DistanceValue.Meter_to_IntFeet(this.floatValue);

                case ValueUnit.USFeetDecimal:
                    return DistanceValue.USFeet_to_IntFeet(this.floatValue);

                default: // case ValueUnit.IntFeetDecimal:
                    return this.floatValue;
            }
        }

        public string ToIntFeetString()
        {
            if(this.isNull == false)
            {
                return String.Format("{0:#0.000}", this.ToIntFeet());
            }
            return "-";
        }

        public string ToIntFeetStringRaw()
        {
            if(this.isNull == false)
            {
                return this.ToIntFeet().ToString();
            }
            return "-";
        }

        /// <summary>
        /// Returns the cached parts, not a fresh split of floatValue; callers need negativeZero to
        /// see the sign when feet is 0.
        /// </summary>
        public void ToUSFeetInch16(ref int feet, ref int inch, ref int inch16, ref bool negativeZero)
        {
            if(this.isNull == true)
            { throw new InvalidOperationException("DistanceValue is Null"); }
            feet = this.feet;
            inch = this.inch;
            inch16 = this.inch16;
            negativeZero = this.negativeZero;
        }

        /// <summary>
        /// Parts are joined with "•". A negative value under one foot gets a leading minus from
        /// negativeZero, so -0.5 ft prints "-0•6•0", while -2.5 ft prints "-2•6•0" from the signed
        /// feet.
        /// </summary>
        public string ToUSFeetInch16String()
        {
            if(this.isNull == true)
            {
                return "-";
            }

            if(this.feet == 0 && this.negativeZero == true)
            {
                return "-" + this.feet.ToString() + "•" + this.inch.ToString() + "•" + this.inch16.ToString();
            }
            else
            {
                return this.feet.ToString() + "•" + this.inch.ToString() + "•" + this.inch16.ToString();
            }
        }

        /// <summary>
        /// Folds feet into inches using its magnitude, then reapplies the sign of feet: feet -2,
        /// inch 6 gives -30. Under one foot the inch result stays positive, and the sign lives only
        /// in negativeZero.
        /// </summary>
        public void ToUSInch16(ref int inch, ref int inch16, ref bool negativeZero)
        {
            if(this.isNull == true)
            { throw new InvalidOperationException("DistanceValue is Null"); }
            inch = 12 * System.Math.Abs(this.feet) + this.inch;
            inch = (this.feet < 0 ? -inch : inch);
            inch16 = this.inch16;
            negativeZero = this.negativeZero;
        }

        public string ToUSInch16String()
        {
            if(this.isNull == true)
            {
                return "-";
            }

            int inch;

            // Under one foot the whole inches carry no sign, so the minus is added here when
            // negativeZero marks the value as negative: -0.5 ft prints "-6•0".
            if(this.feet == 0 && this.negativeZero == true)
            {
                return "-" + this.inch.ToString() + "•" + this.inch16.ToString();
            }
            else
            {
                // Same folding as ToUSInch16: feet -2, inch 6, inch16 4 prints "-30•4".
                inch = 12 * System.Math.Abs(this.feet) + this.inch;
                inch = (this.feet < 0 ? -inch : inch);
                return inch.ToString() + "•" + this.inch16.ToString();
            }
        }

        /// <summary>
        /// From metres the value is multiplied by 3937/1200; from int feet it goes through metres
        /// first.
        /// </summary>
        public double ToUSFeet()
        {
            if(this.isNull == true)
            { throw new InvalidOperationException("DistanceValue is Null"); }
            switch(this.floatUnit)
            {
                case ValueUnit.Metre:
                    return DistanceValue.Meter_to_USFeet(this.floatValue);

                case ValueUnit.IntFeetDecimal:
                    return DistanceValue.IntFeet_to_USFeet(this.floatValue);

                default: // case ValueUnit.USFeetDecimal:
                    return this.floatValue;
            }
        }

        public string ToUSFeetString()
        {
            if(this.isNull == false)
            {
                return String.Format("{0:#0.000}", this.ToUSFeet());
            }
            return "-";
        }

        public string ToUSFeetStringRaw()
        {
            if(this.isNull == false)
            {
                return this.ToUSFeet().ToString();
            }
            return "-";
        }

        /// <summary>
        /// Twelve times the US-feet value; throws while null, through ToUSFeet.
        /// </summary>
        public double ToUSInch()
        {
            return DistanceValue.UsFeetToUsInchFactor * this.ToUSFeet();
        }

        public string ToUSInchString()
        {
            if(this.isNull == false)
            {
                return String.Format("{0:#0.000}", this.ToUSInch());
            }
            return "-";
        }

        public string ToUSInchStringRaw()
        {
            if(this.isNull == false)
            {
                return this.ToUSInch().ToString();
            }
            return "-";
        }

        /// <summary>
        /// Turns feet, inch and sixteenths into signed decimal US feet; 192 is the number of
        /// sixteenths per foot (12 × 16). The sign comes from feet, or from negativeZero only when
        /// feet is 0. The magnitude is rounded before the sign is applied, so x and -x get the same
        /// magnitude.
        /// </summary>
        public static double USFeet16_to_USFeet(int feet, int inch, int inch16, bool negativeZero)
        {
            if(inch < DistanceValue.MinInch || inch > DistanceValue.MaxInch)
            {
                throw new ArgumentOutOfRangeException("inch", inch.ToString());
            }
            if(inch16 < DistanceValue.MinInch16 || inch16 > DistanceValue.MaxInch16)
            {
                throw new ArgumentOutOfRangeException("inch16", inch16.ToString());
            }

            double sign = 1.0;

            if(feet < 0 || (feet == 0 && negativeZero != false))
            {
                sign = -1.0;
            }

            feet = System.Math.Abs(feet);

            double result = (feet + (inch / DistanceValue.UsFeetToUsInchFactor) + (inch16 / 192.0));
            result = Mathematics.RoundDouble(result, 0.001);

            return result * sign;
        }

        /// <summary>
        /// Same scheme with a bare inch count: the sign comes from inch, or from negativeZero when
        /// inch is 0. For -6 in 8/16 the result is -(0.5 + 8/192) = -0.54166… before rounding.
        /// </summary>
        public static double USInch16_to_UsFeet(int inch, int inch16, bool negativeZero)
        {
            if(inch < DistanceValue.MinInch2 || inch > DistanceValue.MaxInch2)
            {
                throw new ArgumentOutOfRangeException("inch", inch.ToString());
            }
            if(inch16 < DistanceValue.MinInch16 || inch16 > DistanceValue.MaxInch16)
            {
                throw new ArgumentOutOfRangeException("inch16", inch16.ToString());
            }

            double sign = 1.0;

            if(inch < 0 || (inch == 0 && negativeZero != false))
            {
                sign = -1.0;
            }

            inch = System.Math.Abs(inch);

            double result = ((inch / DistanceValue.UsFeetToUsInchFactor) + (inch16 / 192.0));
            result = Mathematics.RoundDouble(result, 0.001);

            return result * sign;
        }

        /// <summary>
        /// Splits decimal US feet by truncating each level and rounding only the last. For 2.999
        /// ft: feet 2; 0.999 × 12 = 11.988, so inch 11; the remaining 0.08233 ft × 192 = 15.81
        /// rounds to 16, which carries to 3 ft 0 in 0/16.
        /// </summary>
        public static void USFeet_to_USFeet16(double decimalUSFeet, ref int feet, ref int inch, ref int inch16, ref bool negativeZero)
        {
            // Zero, including -0.0, counts as positive; the magnitude is split and the sign is
            // reapplied at the end.
            int sign = decimalUSFeet >= 0.0 ? +1 : -1;

            decimalUSFeet = Math.Abs(decimalUSFeet);

            // The cast truncates the non-negative magnitude, leaving only the fraction of a foot.
            feet = (int)decimalUSFeet;
            decimalUSFeet -= feet;

            double decimalInch = decimalUSFeet * UsFeetToUsInchFactor;

            inch = (int)decimalInch;

            if(inch == 12)
            {
                inch = 0;
                feet = feet + 1;
            }

            // Subtracting inch/12 leaves the part of a foot below the last whole inch.
            // Floating-point error can push it slightly below zero, hence the clamp that follows.
            decimalUSFeet -= inch / UsFeetToUsInchFactor;

            if(decimalUSFeet < 0.0)
            {
                decimalUSFeet = 0.0;
            }

            double decimal16th = decimalUSFeet * 192.0;

            // Math.Round with no mode rounds halves to even, so exactly 8.5 sixteenths becomes 8.
            decimal16th = System.Math.Round(decimal16th, 0);

            inch16 = (int)decimal16th;

            // Rounding up can give 16, which is carried into inch and, from there, possibly into
            // feet.
            if(inch16 == 16)
            {
                inch16 = 0;
                inch = inch + 1;

                if(inch == 12)
                {
                    inch = 0;
                    feet = feet + 1;
                }
            }

            // An int feet of 0 cannot be negative, so the sign is kept here, after the carries.
            // For example, -0.5 ft gives feet 0, inch 6 and this flag true, while -0.9999 ft
            // carries to feet -1 and leaves it false.
            negativeZero = (feet == 0 && sign < 0);

            // Feet takes the sign last, so inch and inch16 stay magnitudes.
            feet = feet * sign;
        }

        public static double Meter_to_IntFeet(double meter)
        {
            double intFeet = meter * MeterToIntFeetFactor;

            return intFeet;
        }

        /// <summary>
        /// Survey feet per metre is 3937 / 1200 = 3.2808333…, slightly less than the international
        /// 3.2808399.
        /// </summary>
        public static double Meter_to_USFeet(double meter)
        {
            double usFeet = meter * (MeterToUsFeetFactor1 / MeterToUsFeetFactor2);

            return usFeet;
        }

        public static double Millimeter_to_Meter(double millimeter)
        {
            double meter = millimeter / MeterToMillimeterFactor;

            return meter;
        }

        public static double IntFeet_to_Meter(double intFeet)
        {
            double meter = intFeet / MeterToIntFeetFactor;

            return meter;
        }

        /// <summary>
        /// Converts through metres, so 1 int ft becomes 1 / 3.2808399 × 3937 / 1200 ≈ 0.999998 US
        /// ft.
        /// </summary>
        public static double IntFeet_to_USFeet(double intFeet)
        {
            double meter = DistanceValue.IntFeet_to_Meter(intFeet);

            double usFeet = DistanceValue.Meter_to_USFeet(meter);

            return usFeet;
        }

        public static double USFeet_to_Meter(double usFeet)
        {
            double meter = usFeet / (MeterToUsFeetFactor1 / MeterToUsFeetFactor2);
            return meter;
        }

        public static double USFeet_to_IntFeet(double usFeet)
        {
            double meter = DistanceValue.USFeet_to_Meter(usFeet);

            double intFeet = DistanceValue.Meter_to_IntFeet(meter);

            return intFeet;
        }

        public static double USInch_to_UsFeet(double usInch)
        {
            return usInch / DistanceValue.UsFeetToUsInchFactor;
        }

        /// <summary>
        /// Tests a decimal against its unit's inclusive Min/Max pair; a unit without a case is
        /// reported as in range.
        /// </summary>
        public static bool CheckRange(ValueUnit floatUnit, double floatValue)
        {
            switch(floatUnit)
            {
                case ValueUnit.Metre:
                    if(floatValue < DistanceValue.MinMetre || floatValue > DistanceValue.MaxMetre)
                    { return false; }
                    break;

                case ValueUnit.IntFeetDecimal:
                    if(floatValue < DistanceValue.MinIntFeetDecimal || floatValue > DistanceValue.MaxIntFeetDecimal)
                    { return false; }
                    break;

                case ValueUnit.USFeetDecimal:
                    if(floatValue < DistanceValue.MinUsFeetDecimal || floatValue > DistanceValue.MaxUsFeetDecimal)
                    { return false; }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Checks the raw display value before SetValue would convert it, including Millimetre and
        /// USInchDecimal bounds; a unit without a case returns true.
        /// </summary>
        public static bool CheckRange(DisplayUnit floatUnit, double floatValue)
        {
            switch(floatUnit)
            {
                case DisplayUnit.Metre:
                    if(floatValue < DistanceValue.MinMetre || floatValue > DistanceValue.MaxMetre)
                    { return false; }
                    break;

                case DisplayUnit.Millimetre:
                    if(floatValue < DistanceValue.MinMillimetre || floatValue > DistanceValue.MaxMillimetre)
                    { return false; }
                    break;

                case DisplayUnit.IntFeetDecimal:
                    if(floatValue < DistanceValue.MinIntFeetDecimal || floatValue > DistanceValue.MaxIntFeetDecimal)
                    { return false; }
                    break;

                case DisplayUnit.USFeetDecimal:
                    if(floatValue < DistanceValue.MinUsFeetDecimal || floatValue > DistanceValue.MaxUsFeetDecimal)
                    { return false; }
                    break;

                case DisplayUnit.USInchDecimal:
                    if(floatValue < DistanceValue.MinUsInchDecimal || floatValue > DistanceValue.MaxUsInchDecimal)
                    { return false; }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Only the two sixteenth-based units can pass; every other unit returns false. For
        /// USInch16 the feet argument must be 0, since the whole length is held in inch, which may
        /// range over ±999999999.
        /// </summary>
        public static bool CheckRange(DisplayUnit displayUnit, int feet, int inch, int inch16)
        {
            switch(displayUnit)
            {
                case DisplayUnit.USFeetInch16:
                case DisplayUnit.USInch16:
                    switch(displayUnit)
                    {
                        case DisplayUnit.USFeetInch16:
                            if(feet < DistanceValue.MinFeet16 || feet > DistanceValue.MaxFeet16)
                            { return false; }
                            if(inch < DistanceValue.MinInch || inch > DistanceValue.MaxInch)
                            { return false; }
                            if(inch16 < DistanceValue.MinInch16 || inch16 > DistanceValue.MaxInch16)
                            { return false; }
                            break;

                        case DisplayUnit.USInch16:
                            if(feet != 0)
                            { return false; }
                            if(inch < DistanceValue.MinInch2 || inch > DistanceValue.MaxInch2)
                            { return false; }
                            if(inch16 < DistanceValue.MinInch16 || inch16 > DistanceValue.MaxInch16)
                            { return false; }
                            break;
                    }
                    return true;
            }


            return false;
        }
    }
}
