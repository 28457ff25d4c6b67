/*
 * Turns enum values into display text by reflection. The DescriptionAttribute on the enum member
 * is preferred, and the member name is the fallback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SYRITOR.Emis.Im1.Client.EmisClient
{
    internal static class EnumHelper
    {
        /// <summary>
        /// Looks up the field named by ToString(). A flags combination gives text such as "A, B",
        /// and an undefined numeric value gives its digits; neither names a real member, so the
        /// empty member array returns ToString() unchanged.
        /// </summary>
        public static string GetDescription(this Enum eventEnum)
        {
            if (eventEnum == null)
            {
                return "Invalid event";
            }

            var memberInfo = eventEnum.GetType().GetMember(eventEnum.ToString());
            if (memberInfo.Length == 0)
            {
                return eventEnum.ToString();
            }
            // Only the first DescriptionAttribute on the member is used.
            var attrs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attrs.Length != 0)
            {
                return ((DescriptionAttribute)attrs[0]).Description;
            }
            return eventEnum.ToString();
        }


        /// <summary>
        /// Builds a map from each value's ToString() to its description, or to its name when there
        /// is no attribute. Two members sharing one numeric value give the same key, so Add throws
        /// ArgumentException.
        /// </summary>
        public static Dictionary<string, string> GetEnumValuesWithDescription<T>(this T enumType) where T : System.Type
        {
            // Only a Type whose direct base is System.Enum passes. Any other Type throws before
            // anything is read.
            if (enumType.BaseType != typeof(System.Enum))
            {
                throw new ArgumentException("T must be of type System.Enum");
            }
            var enumValList = new Dictionary<string, string>();
            foreach (var e in Enum.GetValues(enumType))
            {
                var eltName = Enum.GetName(enumType, e);
                var enumerationMemberInfo = enumType.GetField(eltName);
                if (enumerationMemberInfo != null)
                {
                    if (Attribute.GetCustomAttribute(enumerationMemberInfo,
                            typeof(DescriptionAttribute)) is DescriptionAttribute descriptionAttribute)
                    {
                        eltName = descriptionAttribute.Description;
                    }
                }

                enumValList.Add(e.ToString(), eltName);
            }

            return enumValList;
        }

    }
}
