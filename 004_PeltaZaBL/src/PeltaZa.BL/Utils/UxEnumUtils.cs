/*
 * Builds display wrappers for enum values, pairing each value with its name from EnumUtils and
 * optionally translating that name through MessagesRepository.
 */
namespace PeltaZa.BL.Utils;

using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.DTO.Common.Wrappers;
using PeltaZa.BL.Repository;
using System.Collections.Generic;
using System.Linq;
using System;

public static class UxEnumUtils
{
    public static IList<UxEnumWrapper<TEnum>> GetEnumWrapperList<TEnum>(bool removeUndefined = false, bool addKey = false, IList<TEnum>? propertyToRemove = null, bool translate = false) where TEnum : Enum
    {
        var stringList = EnumUtils.ToStringList<TEnum>(removeUndefined, addKey, propertyToRemove);
        // Values and names are paired by index, so both lists must come out filtered and ordered
        // the same way.
        return EnumUtils.ToList<TEnum>(removeUndefined, propertyToRemove).Select((enumValue, index) => new UxEnumWrapper<TEnum>
        {
            Value = enumValue,
            ValueName = translate ? MessagesRepository.Instance.Get(stringList[index]) : stringList[index]
        }).ToList();
    }
}
