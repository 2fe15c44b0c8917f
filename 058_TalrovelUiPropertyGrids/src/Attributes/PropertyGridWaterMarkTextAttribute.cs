/*
 * Base property attribute that stores a watermark text given at construction and exposes it
 * read-only; the preset subclasses fix that text.
 */
namespace Talrovel.Ui.PropertyGrids.Attributes;

using System;

[AttributeUsage(AttributeTargets.Property)]
public class PropertyGridWaterMarkTextAttribute : Attribute
{
    public PropertyGridWaterMarkTextAttribute(string waterMarkText)
    {
        WaterMarkText = waterMarkText;
    }

    public string WaterMarkText { get; }
}
