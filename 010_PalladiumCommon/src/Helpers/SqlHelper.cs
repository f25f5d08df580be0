/*
 * Translates a .NET type into the SqlDbType for a SQL parameter, using a fixed table built once in
 * the static constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Palladium.Common.Helpers
{
    public static class SqlHelper
    {

        public static SqlDbType GetDbType(Type giveType)
        {
            // Nullable types are unwrapped first, so int? maps like int, to Int.
            giveType = Nullable.GetUnderlyingType(giveType) ?? giveType;
            if (typeMap.ContainsKey(giveType))
            {
                return typeMap[giveType];
            }
            // Any type missing from the table, including enums and unsigned integers, ends here.
            throw new ArgumentException(giveType.FullName + " is not a supported .NET class");
        }

        public static SqlDbType GetDbType<T>()
        {
            return GetDbType(typeof(T));
        }

        private static Dictionary<Type, SqlDbType> typeMap;

        static SqlHelper()
        {
            typeMap = new Dictionary<Type, SqlDbType>();

            // Both string and char[] give NVarChar. Less obvious picks follow: byte[] gives Image,
            // DateTime gives DateTime2, decimal gives Money and double gives Float.
            typeMap[typeof(string)] = SqlDbType.NVarChar;
            typeMap[typeof(char[])] = SqlDbType.NVarChar;
            typeMap[typeof(byte)] = SqlDbType.TinyInt;
            typeMap[typeof(short)] = SqlDbType.SmallInt;
            typeMap[typeof(int)] = SqlDbType.Int;
            typeMap[typeof(long)] = SqlDbType.BigInt;
            typeMap[typeof(byte[])] = SqlDbType.Image;
            typeMap[typeof(bool)] = SqlDbType.Bit;
            typeMap[typeof(DateTime)] = SqlDbType.DateTime2;
            typeMap[typeof(DateTimeOffset)] = SqlDbType.DateTimeOffset;
            typeMap[typeof(decimal)] = SqlDbType.Money;
            typeMap[typeof(float)] = SqlDbType.Real;
            typeMap[typeof(double)] = SqlDbType.Float;
            typeMap[typeof(TimeSpan)] = SqlDbType.Time;
            typeMap[typeof(Guid)] = SqlDbType.UniqueIdentifier;
        }



    }
}
