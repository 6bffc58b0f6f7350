/*
 * Generates a sequence of six-digit hex colour strings. ColourGenerator pairs PatternGenerator,
 * which cycles seven layouts placing one intensity in red, green, blue or their mixes, with
 * IntensityGenerator, which changes intensity once per seven indexes. The first seven colours use
 * full intensity FF; later groups take values from IntensityValueWalker, which steps through
 * IntensityValue nodes depth by depth.
 */
using System;

namespace LannoVo
{
    public class ColourGenerator
    {
        private int index = 0;
        private IntensityGenerator intensityGenerator = new IntensityGenerator();

        public string NextColour()
        {
            // index 0 yields FF0000, index 1 00FF00, index 3 FFFF00; index rises by one per call.
            string newColour = String.Format(PatternGenerator.NextPattern(index), intensityGenerator.NextIntensity(index));
            index++;
            return newColour;
        }
    }

    public class PatternGenerator
    {
        public static string NextPattern(int index)
        {
            // A negative index gives a negative remainder and reaches the default throw.
            switch (index%7)
            {
                case 0: 
                    return "{0}0000";
                case 1: 
                    return "00{0}00";
                case 2: 
                    return "0000{0}";
                case 3: 
                    return "{0}{0}00";
                case 4: 
                    return "{0}00{0}";
                case 5: 
                    return "00{0}{0}";
                case 6: 
                    return "{0}{0}{0}";
                default: 
                    throw new Exception("Math error");
            }
        }
    }

    public class IntensityGenerator
    {
        private IntensityValueWalker walker;
        private int current;

        /// <summary>
        /// Indexes must arrive in steps of one: current changes only at multiples of 7 and is
        /// reused between them, and the first multiple creates the walker without moving it.
        /// </summary>
        public string NextIntensity(int index)
        {
            if (index == 0)
            {
                current = 255;
            }
            else
                if (index % 7 == 0)
                {
                    if (walker == null)
                    {
                        walker = new IntensityValueWalker();
                    }
                    else
                    {
                        walker.MoveNext();
                    }
                    current = walker.Current.Value;
                }
            // Two-digit uppercase hex, e.g. 8 gives 08 and 128 gives 80.
            string result = current.ToString("X");
            if (result.Length == 1) result = "0" + result;
            return result;
        }
    }

    public class IntensityValueWalker
    {
        public IntensityValueWalker()
        {
            this.Current = new IntensityValue(null, 128, 1);
        }

        public IntensityValue Current { get; set; }

        /// <summary>
        /// Advances in depth order: the root goes to its ChildA, an A child to its B sibling;
        /// otherwise it climbs past B children counting levels, crosses to the next B branch and
        /// descends ChildA that many levels, or after reaching the root descends one level deeper.
        /// </summary>
        public void MoveNext()
        {
            if (Current.Parent == null)
            {
                Current = Current.ChildA;
                return;
            }

            if (Current.Parent.ChildA == Current)
            {
                Current = Current.Parent.ChildB;
                return;
            }

            int steps = 1;
            Current = Current.Parent;

            while (Current.Parent != null && Current == Current.Parent.ChildB)
            {
                Current = Current.Parent;
                steps++;
            }

            if (Current.Parent != null)
            {
                Current = Current.Parent.ChildB;
            }
            else
            {
                steps++;
            }

            for (int i = 0; i < steps; i++)
            {
                Current = Current.ChildA;
            }
        }
    }
}
