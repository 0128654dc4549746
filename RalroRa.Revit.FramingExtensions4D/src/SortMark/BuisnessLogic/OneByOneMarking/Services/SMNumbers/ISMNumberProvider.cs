/*
 * Declares a provider that turns one DataRow into another, and exposes a settable result column
 * name and a serializable map from string keys to integers.
 */
using System.Data;
using RalroRa.Common.ValueProviders.Interfaces;
using RalroRa.Utilities.SerializationUtils;

namespace RalroRa.Revit.FramingExtensions4D.SortMark.BuisnessLogic.OneByOneMarking.Services.SMNumbers
{
    public interface ISMNumberProvider : IValueProvider<DataRow, DataRow>
    {
        string ResultColumn { get; set; }
        SerializableDictionary<string, int> LastNumbers { get; set; }
    }
}
