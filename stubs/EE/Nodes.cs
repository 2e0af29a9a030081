// Stand-in for the outside EE library (not in this project, served by no registry): the tree of
// nodes that EE.File parses a game script into, written back as text by Container.ConvertToText.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace EE
{
    /// <summary>A node of the tree: an Attribute, an Entry or a Container.</summary>
    public abstract class Entity
    {
        public string Name { get; protected set; }
        public string Value { get; set; }
        public Container Parent { get; internal set; }

        /// <summary>0 at the top of a file, one more inside each block.</summary>
        public int Depth { get { return Parent == null ? -1 : Parent.Depth + 1; } }

        public bool IsAttribute() { return this is Attribute; }
        public bool IsAttribute(string name) { return this is Attribute && Name == name; }
        public bool IsEntry() { return this is Entry; }
        public bool IsContainer(string name) { return this is Container && Name == name; }

        public bool HasAParent(string name) { return HasAParent(name, int.MaxValue); }

        /// <summary>True when one of the nearest levels enclosing blocks is named name.</summary>
        public bool HasAParent(string name, int levels)
        {
            for (Container p = Parent; p != null && levels > 0; p = p.Parent, levels--)
                if (p.Name == name) return true;
            return false;
        }

        public void Discard()
        {
            if (Parent != null) Parent.Subnodes.Remove(this);
            Parent = null;
        }

        internal abstract void Write(StringBuilder text, string indent);
    }

    /// <summary>name = value</summary>
    public class Attribute : Entity
    {
        public Attribute(string name, string value) { Name = name; Value = value; }

        internal override void Write(StringBuilder text, string indent)
        {
            text.Append(indent).Append(Name).Append(" = ").Append(Value).Append("\r\n");
        }
    }

    /// <summary>A bare value inside a block; its Name is its text too.</summary>
    public class Entry : Entity
    {
        public Entry(string value) { Name = value; Value = value; }

        internal override void Write(StringBuilder text, string indent)
        {
            text.Append(indent).Append(Value).Append("\r\n");
        }
    }

    /// <summary>name = { ... }; the root of a file has no name.</summary>
    public class Container : Entity
    {
        public Subnodes Subnodes { get; private set; }

        public Container(string name) { Name = name; Subnodes = new Subnodes(this); }

        /// <summary>Takes over the source's nodes: both containers hold the same collection.</summary>
        public Container(Container source) { Name = source.Name; Subnodes = source.Subnodes; }

        public string ConvertToText()
        {
            StringBuilder text = new StringBuilder();
            foreach (Entity node in Subnodes.Nodes) node.Write(text, "");
            return text.ToString();
        }

        internal override void Write(StringBuilder text, string indent)
        {
            text.Append(indent).Append(Name == null ? "" : Name + " = ").Append("{\r\n");
            foreach (Entity node in Subnodes.Nodes) node.Write(text, indent + "\t");
            text.Append(indent).Append("}\r\n");
        }
    }

    /// <summary>The nodes directly inside a container.</summary>
    public class Subnodes
    {
        readonly Container owner;
        internal List<Entity> Nodes = new List<Entity>();

        internal Subnodes(Container owner) { this.owner = owner; }

        /// <summary>Every node below the container, depth first in file order, as a new list.</summary>
        public List<Entity> List()
        {
            List<Entity> all = new List<Entity>();
            foreach (Entity node in Nodes)
            {
                all.Add(node);
                if (node is Container) all.AddRange(((Container)node).Subnodes.List());
            }
            return all;
        }

        public void Add(Entity node)
        {
            node.Parent = owner;
            Nodes.Add(node);
        }

        internal void Remove(Entity node) { Nodes.Remove(node); }

        public Attribute GetAttributeByName(string name)
        {
            return Nodes.OfType<Attribute>().FirstOrDefault(a => a.Name == name);
        }

        /// <summary>Drops the entries whose value repeats an earlier entry's.</summary>
        public void RemoveDuplicates()
        {
            HashSet<string> seen = new HashSet<string>();
            Nodes.RemoveAll(n => n is Entry && !seen.Add(n.Value));
        }

        /// <summary>Orders the entries by numeric value, in the places that entries hold.</summary>
        public void Sort()
        {
            Queue<Entity> sorted = new Queue<Entity>(Nodes.OfType<Entry>().OrderBy(n => Number(n.Value)));
            for (int i = 0; i < Nodes.Count; i++)
                if (Nodes[i] is Entry) Nodes[i] = sorted.Dequeue();
        }

        static double Number(string value)
        {
            double number;
            return double.TryParse(value, System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out number) ? number : double.MaxValue;
        }
    }
}
