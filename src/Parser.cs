using System;

namespace DbTools.Common
{
    /// <summary>
    /// Parser for TryParse
    /// </summary>
    /// <typeparam name="T">The type to parse to</typeparam>
    public class Parser<T>
    {

        /// <summary>
        /// Implements TryParse, a better version of Parse
        /// </summary>
        /// <param name="input">The input</param>
        /// <param name="value">Returns the value</param>
        /// <returns>Returns true if the input was correct</returns>
        public static bool TryParse(string input, out T value)
        {
            bool success = false;
            Type type = typeof(T);
            Type[] argTypes;
            System.Reflection.MethodInfo methodInfo;
            argTypes = new Type[] { typeof(string) };
            // Looks up a public static Parse(string) on T. If T has none, methodInfo is null,
            // Invoke throws, and the catch turns that into false.
            methodInfo = type.GetMethod("Parse", argTypes);
            value = default(T);

            try
            {
                // Exceptions from Parse arrive wrapped in TargetInvocationException; all of them
                // are swallowed and value stays default(T).
                value = (T)methodInfo.Invoke(null, new object[] { input });
                // For value types a boxed result is never null, so any successful Parse returns
                // true.
                success = (value != null);
            }
            catch
            {
                // ignore
            }

            return success;
        }

        /// <summary>
        /// Implements the Parse 
        /// </summary>
        /// <param name="input">The input</param>
        /// <returns>Returns the value</returns>
        public static T ParseEnum(string input)
        {
            // This is case-sensitive and throws if T is not an enum or the name is not defined.
            return (T)Enum.Parse(typeof(T), input);
        }
    }
}
