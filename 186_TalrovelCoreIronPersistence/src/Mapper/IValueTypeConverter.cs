/*
 * Two-way conversion between one fixed source type and one fixed target type.
 */
using System;

namespace Talrovel.Core.IronPersistence.Mapper
{
    public interface IValueTypeConverter
    {
        Type SourceType { get; }
        Type TargetType { get; }

        object ConvertToTarget(object source);
        object ConvertToSource(object source);
    }
}
