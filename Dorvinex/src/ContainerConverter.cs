/*
 * Extension methods that turn lists or arrays of strings into numeric arrays of the same length,
 * element by element. TryParse is used, so no element throws: an entry that fails to parse,
 * including null, becomes 0. For example, {"3", "x", "-2"}.ToIntArray() gives {3, 0, -2}.
 */
using System.Collections.Generic;

namespace Dorvinex
{
    public static class ContainerConverter
    {
        public static double[] ToDoubleArray(this List<string> stringList)
        {
            // A null list throws on Count, and an empty one returns an empty array.
            double[] output = new double[stringList.Count];
            for(int i=0; i<stringList.Count; i++)
            {
                // Parsing follows the current culture, so the decimal separator expected depends
                // on the machine's settings.
                double.TryParse(stringList[i],out output[i]);
            }
            return output;
        }

        public static int[] ToIntArray(this List<string> stringList)
        {
            int[] output = new int[stringList.Count];
            for (int i = 0; i < stringList.Count; i++)
            {
                int.TryParse(stringList[i], out output[i]);
            }
            return output;
        }

        public static double[] ToDoubleArray(this string[] stringArray)
        {
            double[] output = new double[stringArray.Length];
            for (int i = 0; i < stringArray.Length; i++)
            {
                double.TryParse(stringArray[i], out output[i]);
            }
            return output;
        }

        public static int[] ToIntArray(this string[] stringArray)
        {
            int[] output = new int[stringArray.Length];
            for (int i = 0; i < stringArray.Length; i++)
            {
                int.TryParse(stringArray[i], out output[i]);
            }
            return output;
        }

        public static uint[] ToUintArray(this string[] stringArray)
        {
            uint[] output = new uint[stringArray.Length];
            for (int i = 0; i < stringArray.Length; i++)
            {
                // Negative text such as "-1" does not fit a uint, so it also yields 0.
                uint.TryParse(stringArray[i], out output[i]);
            }
            return output;
        }

        public static float[] ToFloatArray(this string[] stringArray)
        {
            float[] output = new float[stringArray.Length];
            for (int i = 0; i < stringArray.Length; i++)
            {
                float.TryParse(stringArray[i], out output[i]);
            }
            return output;
        }
    }
}
