// Stands in for the Small Basic runtime library: Primitive, the one kind of value the programs hold.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    /// <summary>
    /// Text, a number or an array. A value never assigned is empty: 0 in arithmetic, an empty array.
    /// Numbers parse and print in the invariant culture; text compares without regard to case.
    /// </summary>
    public struct Primitive
    {
        private static readonly Primitive True = "True";
        private static readonly Primitive False = "False";
        private readonly string text;
        private readonly double number;
        private readonly bool isNumber;
        private readonly Dictionary<string, Primitive> array;

        private Primitive(string text, double number, bool isNumber, Dictionary<string, Primitive> array)
        {
            this.text = text;
            this.number = number;
            this.isNumber = isNumber;
            this.array = array;
        }

        public static implicit operator Primitive(string value)
        {
            double number;
            bool isNumber = double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            return new Primitive(value, number, isNumber, null);
        }

        public static implicit operator Primitive(double value)
        {
            return new Primitive(null, value, true, null);
        }

        /// <summary>Adds two numbers, else joins the two texts.</summary>
        public static Primitive operator +(Primitive a, Primitive b)
        {
            return a.IsNumber && b.IsNumber ? a.ToNumber() + b.ToNumber() : (Primitive)(a.ToString() + b.ToString());
        }

        public static Primitive operator -(Primitive a, Primitive b)
        {
            return a.ToNumber() - b.ToNumber();
        }

        public static Primitive operator -(Primitive a)
        {
            return -a.ToNumber();
        }

        /// <summary>
        /// This stub defines no * operator, though Small Basic's Primitive multiplies.
        /// </summary>
        public static Primitive operator /(Primitive a, Primitive b)
        {
            return a.ToNumber() / b.ToNumber();
        }

        public static Primitive operator ==(Primitive a, Primitive b)
        {
            return Truth(a.Same(b));
        }

        public static Primitive operator !=(Primitive a, Primitive b)
        {
            return Truth(!a.Same(b));
        }

        public static Primitive operator <(Primitive a, Primitive b)
        {
            return Truth(a.ToNumber() < b.ToNumber());
        }

        public static Primitive operator >(Primitive a, Primitive b)
        {
            return Truth(a.ToNumber() > b.ToNumber());
        }

        public static Primitive operator <=(Primitive a, Primitive b)
        {
            return Truth(a.ToNumber() <= b.ToNumber());
        }

        public static Primitive operator >=(Primitive a, Primitive b)
        {
            return Truth(a.ToNumber() >= b.ToNumber());
        }

        /// <summary>
        /// Only And is defined here; Small Basic's Primitive also has Or.
        /// </summary>
        public static Primitive op_And(Primitive a, Primitive b)
        {
            return Truth(ConvertToBoolean(a) && ConvertToBoolean(b));
        }

        public static bool ConvertToBoolean(Primitive value)
        {
            return string.Equals(value.ToString(), "True", StringComparison.OrdinalIgnoreCase);
        }

        public static Primitive GetArrayValue(Primitive array, Primitive index)
        {
            Primitive value;
            return array.array != null && array.array.TryGetValue(index.ToString(), out value) ? value : default(Primitive);
        }

        /// <summary>Returns a new array: the given one with value at index.</summary>
        public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
        {
            var items = array.array == null ? new Dictionary<string, Primitive>() : new Dictionary<string, Primitive>(array.array);
            items[index.ToString()] = value;
            return new Primitive(null, 0, false, items);
        }

        private bool IsNumber
        {
            get { return isNumber || (array == null && string.IsNullOrEmpty(text)); }
        }

        internal double ToNumber()
        {
            return isNumber ? number : 0;
        }

        public override string ToString()
        {
            return isNumber && text == null ? number.ToString(CultureInfo.InvariantCulture) : text ?? "";
        }

        public override bool Equals(object other)
        {
            return other is Primitive && Same((Primitive)other);
        }

        public override int GetHashCode()
        {
            return ToNumber().GetHashCode();
        }

        private bool Same(Primitive other)
        {
            if (IsNumber && other.IsNumber)
            {
                return ToNumber() == other.ToNumber();
            }
            return string.Equals(ToString(), other.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        private static Primitive Truth(bool value)
        {
            return value ? True : False;
        }
    }
}
