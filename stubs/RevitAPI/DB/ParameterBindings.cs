// Stand-in for the Revit API (not the real Autodesk assembly): shared parameter definitions (kept in memory per
// application, not written to the shared parameter file) and their bindings to categories, which add the
// parameter to the document's elements of those categories.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ForgeTypeId
    {
        internal ForgeTypeId()
        {
        }
    }

    public static class SpecTypeId
    {
        public static class String
        {
            public static ForgeTypeId Text { get; } = new ForgeTypeId();
        }
    }

    public class ExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions(string name, ForgeTypeId dataType)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class DefinitionFile
    {
        internal DefinitionFile()
        {
        }

        public DefinitionGroups Groups { get; } = new DefinitionGroups();
    }

    public class DefinitionGroups
    {
        private readonly List<DefinitionGroup> _groups = new List<DefinitionGroup>();

        public DefinitionGroup get_Item(string name) => _groups.FirstOrDefault(g => g.Name == name);

        public DefinitionGroup Create(string name)
        {
            var group = new DefinitionGroup(name);
            _groups.Add(group);
            return group;
        }
    }

    public class DefinitionGroup
    {
        internal DefinitionGroup(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public Definitions Definitions { get; } = new Definitions();
    }

    public class Definitions
    {
        private readonly List<Definition> _definitions = new List<Definition>();

        public Definition get_Item(string name) => _definitions.FirstOrDefault(d => d.Name == name);

        public Definition Create(ExternalDefinitionCreationOptions options)
        {
            var definition = new Definition(options.Name);
            _definitions.Add(definition);
            return definition;
        }
    }

    public class CategorySet : IEnumerable<Category>
    {
        private readonly List<Category> _categories = new List<Category>();

        public bool Insert(Category category)
        {
            if (category == null || _categories.Contains(category))
            {
                return false;
            }
            _categories.Add(category);
            return true;
        }

        public IEnumerator<Category> GetEnumerator() => _categories.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class Binding
    {
    }

    public class InstanceBinding : Binding
    {
        public InstanceBinding(CategorySet categories)
        {
            Categories = categories;
        }

        public CategorySet Categories { get; }
    }

    public class BindingMap
    {
        private readonly Document _document;
        private readonly List<string> _bound = new List<string>();

        internal BindingMap(Document document)
        {
            _document = document;
        }

        public bool Contains(Definition definition) => _bound.Contains(definition.Name);

        /// <summary>Binds the text parameter to the categories: their elements get it. False when it is bound already.</summary>
        public bool Insert(Definition definition, Binding binding)
        {
            if (Contains(definition) || !(binding is InstanceBinding instanceBinding))
            {
                return false;
            }
            _bound.Add(definition.Name);
            var categories = instanceBinding.Categories.ToList();
            foreach (var element in _document.Elements.Where(e => e.Category != null && categories.Contains(e.Category)).ToList())
            {
                element.AddParameter(definition.Name, StorageType.String);
            }
            return true;
        }
    }
}
