using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using evrilix.Reporting;
using evrilix.Reporting.DataProviders;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Bitmap = System.Drawing.Bitmap;

namespace Talrovel.Printing.ListAndLabel.UniversalReportModel;

/// <summary>
///     DataProviderField für List und Label.
/// </summary>
public class ReportDataProviderField : ITableColumn
{
    private readonly object? _content;

    /// <summary>
    ///     Konstruktor der ReportDataProviderField Klasse, der den Spaltennamen, den Datentyp und den Inhalt der Spalte
    ///     einstellt.
    /// </summary>
    /// <param name="columnName">Der Name der Spalte</param>
    /// <param name="dataType">Der Datentyp de Spalte</param>
    /// <param name="content">Der Inhalt oder der Wert der Spalte</param>
    public ReportDataProviderField(string columnName, Type dataType, object? content) : this(columnName, dataType,
        content, GetFieldTypeFromType(dataType))
    {
    }

    /// <summary>
    ///     Konstruktor der ReportDataProviderField Klasse, der den Spaltennamen, den Datentyp, das Spaltenfeld und den Inhalt
    ///     der Spalte einstellt.
    /// </summary>
    /// <param name="columnName">Der Name der Spalte</param>
    /// <param name="dataType">Der Datentyp de Spalte</param>
    /// <param name="content">Der Inhalt oder der Wert der Spalte</param>
    /// <param name="fieldType">Das Feld der Spalte</param>
    public ReportDataProviderField(string columnName, Type dataType, object? content, LlFieldType fieldType)
    {
        ColumnName = columnName;
        DataType = dataType;
        _content = content;
        FieldType = fieldType;
    }

    /// <summary>
    ///     Der Name der Spalte.
    /// </summary>
    public string ColumnName { get; }

    /// <summary>
    ///     Der Datentyp der Spalte.
    /// </summary>
    public Type DataType { get; }

    /// <summary>
    ///     Der Inhalt der Spalte.
    /// </summary>
    public object? Content =>
        _content is ILazyReportObject reportObject
            ? reportObject.Object
            : _content;

    /// <summary>
    ///     Das Feld der Spalte.
    /// </summary>
    public LlFieldType FieldType { get; }

    /// <summary>
    ///     Ermittelt das LlFieldType für den übergebenen Parameter.
    /// </summary>
    /// <param name="type">
    ///     Datentyp für den geliefert wird.
    /// </param>
    /// <returns>
    ///     LlFeldType für den übergebenen Datentyp.
    /// </returns>
    public static LlFieldType GetFieldTypeFromType(Type type)
    {
        if (type == typeof(bool)) return LlFieldType.Boolean;

        if (type == typeof(DateTime)) return LlFieldType.Date;

        if (type == typeof(string)) return LlFieldType.Text;

        if (type == typeof(double)) return LlFieldType.Numeric;

        if (type == typeof(int)) return LlFieldType.Numeric_Integer;

        if (type == typeof(IronSoftware.Drawing.AnyBitmap)) return LlFieldType.Drawing_hBitmap;

        if (type == typeof(Bitmap)) return LlFieldType.Drawing_hBitmap;

        return LlFieldType.Object;
    }

    /// <summary>
    ///     Anhand des übergebenen Datatype wird der dazugehöhrige DatenProvider geliefert.
    /// </summary>
    /// <param name="name">
    ///     Name des DatenProvider.
    /// </param>
    /// <param name="type">
    ///     Gewünschter Datentyp des DatenProvider.
    /// </param>
    /// <param name="obj">
    ///     Inhalt des DatenProvider.
    /// </param>
    /// <returns>
    ///     DatenProvider der den gewünschten Datentyp enthält.
    /// </returns>
    public static IEnumerable<ReportDataProviderField> GetReportDataProviderFields(string name, Type type, object? obj)
    {
        var fieldType = GetFieldTypeFromType(type);

        if (fieldType == LlFieldType.Drawing_hBitmap)
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                IronSoftware.Drawing.AnyBitmap? bitmap = null;
                if (obj is not null)
                {
                    if (obj is string str)
                    {
                        bitmap = new IronSoftware.Drawing.AnyBitmap(Convert.FromBase64String(str));
                    }
                    else
                    {
                        var printImage = (IronSoftware.Drawing.AnyBitmap)obj;
                        bitmap = printImage;
                    }
                }

                yield return new ReportDataProviderField(name, typeof(Bitmap), bitmap,
                    fieldType);
            }
            else
            {
                Bitmap? bitmap = null;
                if (obj is not null)
                {
                    if (obj is string str)
                    {
                        using var memoryStream = new MemoryStream(Convert.FromBase64String(str));
                        using var sourceBitmap = new Bitmap(memoryStream);
                        bitmap = new Bitmap(sourceBitmap);
                    }
                    else if (obj is Bitmap btmp)
                    {
                        bitmap = btmp;
                    }
                    else if (obj is IronSoftware.Drawing.AnyBitmap printImage)
                    {
                        using var memoryStream = new MemoryStream(printImage.GetBytes());
                        using var sourceBitmap = new Bitmap(memoryStream);
                        bitmap = new Bitmap(sourceBitmap);
                    }
                }

                yield return new ReportDataProviderField(name, typeof(Bitmap), bitmap ?? obj, fieldType);
            }

            yield break;
        }

        if (fieldType == LlFieldType.Object && Nullable.GetUnderlyingType(type) == null && !type.IsPrimitive &&
            !type.IsEnum && type != typeof(decimal))
        {
            var properties = type
                .GetProperties();
            foreach (var property in properties.Where(p => p.PropertyType.IsPrimitive))
                yield return new ReportDataProviderField(
                    name + "." + property.Name, property.PropertyType,
                    obj is not null ? property.GetValue(obj) : null);
        }
        else
        {
            yield return new ReportDataProviderField(name, type, obj, fieldType);
        }
    }
}
