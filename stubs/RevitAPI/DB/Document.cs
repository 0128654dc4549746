// Stand-in for the Revit API (not the real Autodesk assembly): the in-memory document that holds the
// elements read from a model file (see ModelFileReader).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum DisplayUnit
    {
        IMPERIAL = 0,
        METRIC = 1
    }

    public class Document
    {
        private readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();
        private readonly Dictionary<BuiltInCategory, Category> _categories = new Dictionary<BuiltInCategory, Category>();
        private long _nextId = 1;

        internal Document(ApplicationServices.Application application)
        {
            Application = application;
            Create = new Creation.Document(this);
            ParameterBindings = new BindingMap(this);
        }

        public ApplicationServices.Application Application { get; }

        public BindingMap ParameterBindings { get; }

        public string Title { get; internal set; } = "";

        public string PathName { get; internal set; } = "";

        public DisplayUnit DisplayUnitSystem { get; internal set; } = DisplayUnit.METRIC;

        public Creation.Document Create { get; }

        public View ActiveView { get; internal set; }

        internal int OpenTransactions { get; set; }

        /// <summary>Whether a transaction is open, so that the document can be changed.</summary>
        public bool IsModifiable => OpenTransactions > 0;

        public ProjectInfo ProjectInformation => Elements.OfType<ProjectInfo>().FirstOrDefault();

        internal IEnumerable<Element> Elements => _elements.Values;

        internal List<ElementId> SelectedIds { get; set; } = new List<ElementId>();

        /// <summary>Solid cuts as (element cut, cutting element).</summary>
        internal HashSet<(ElementId, ElementId)> Cuts { get; } = new HashSet<(ElementId, ElementId)>();

        public Element GetElement(ElementId id)
        {
            return id != null && _elements.TryGetValue(id, out var element) ? element : null;
        }

        public Element GetElement(string uniqueId)
        {
            return uniqueId == null ? null : _elements.Values.FirstOrDefault(e => e.UniqueId == uniqueId);
        }

        public ICollection<ElementId> Delete(ElementId id)
        {
            return _elements.Remove(id) ? new List<ElementId> { id } : new List<ElementId>();
        }

        public void Regenerate()
        {
        }

        internal Category GetCategory(BuiltInCategory builtInCategory)
        {
            if (builtInCategory == BuiltInCategory.INVALID)
            {
                return null;
            }
            if (!_categories.TryGetValue(builtInCategory, out var category))
            {
                category = new Category(builtInCategory);
                _categories.Add(builtInCategory, category);
            }
            return category;
        }

        /// <summary>Adds an element, giving it the next free id unless it has one.</summary>
        internal T AddElement<T>(T element, long? id = null, string uniqueId = null) where T : Element
        {
            long value = id ?? _nextId;
            if (_elements.ContainsKey(new ElementId(value)))
            {
                throw new ArgumentException($"Element id {value} is used twice.");
            }
            _nextId = Math.Max(_nextId, value + 1);
            element.Id = new ElementId(value);
            element.UniqueId = uniqueId ?? $"00000000-0000-0000-0000-000000000000-{value:x8}";
            element.Document = this;
            _elements.Add(element.Id, element);
            return element;
        }
    }
}
