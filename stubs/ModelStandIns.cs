// Stand-ins for the host's data model and page objects; no host program runs on these machines.
// Each keeps what it is given and hands it back through the library's interfaces.
namespace Stubs
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Microsoft.Office.Interop.Excel;

    /// <summary>
    /// The members every data model object has.
    /// </summary>
    public abstract class ModelObject
    {
        public Application Application { get; set; }

        public XlCreator Creator { get; set; }

        public object Parent { get; set; }
    }

    /// <summary>
    /// A collection that takes an index as the host does: a number from 1, or a name.
    /// </summary>
    public abstract class ModelCollection<T> : ModelObject
    {
        private readonly List<T> m_Items = new List<T>();
        private readonly Func<T, string> m_NameOf;

        protected ModelCollection(Func<T, string> nameOf)
        {
            m_NameOf = nameOf;
        }

        public int Count
        {
            get { return m_Items.Count; }
        }

        [IndexerName("_Default")]
        public T this[object Index]
        {
            get { return Item(Index); }
        }

        public void Add(T item)
        {
            m_Items.Add(item);
        }

        public T Item(object Index)
        {
            string name = Index as string;
            if (name == null)
            {
                return m_Items[Convert.ToInt32(Index) - 1];
            }
            int at = m_Items.FindIndex(item => m_NameOf(item) == name);
            if (at < 0)
            {
                throw new ArgumentException("No item is named " + name, "Index");
            }
            return m_Items[at];
        }

        public IEnumerator GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }
    }

    public sealed class ModelColumnNameStandIn : ModelObject, ModelColumnName
    {
        public string TableName { get; set; }

        public string ColumnName { get; set; }
    }

    /// <summary>
    /// Finds a column by its ColumnName.
    /// </summary>
    public sealed class ModelColumnNamesStandIn : ModelCollection<ModelColumnName>, ModelColumnNames
    {
        public ModelColumnNamesStandIn() : base(column => column.ColumnName)
        {
        }
    }

    /// <summary>
    /// Finds a change by the name of the host object that stands for it.
    /// </summary>
    public sealed class ModelColumnChangesStandIn : ModelCollection<ModelColumnChange>, ModelColumnChanges
    {
        public ModelColumnChangesStandIn() : base(change => change.ToString())
        {
        }
    }

    public sealed class ModelConnectionStandIn : ModelObject, ModelConnection
    {
        public object CommandText { get; set; }

        public XlCmdType CommandType { get; set; }

        public object ADOConnection { get; set; }

        public CalculatedMembers CalculatedMembers { get; set; }
    }

    /// <summary>
    /// Any of the six model formats: each interface sees only its own members.
    /// </summary>
    public sealed class ModelFormatStandIn : ModelObject, ModelFormatGeneral, ModelFormatBoolean, ModelFormatCurrency,
        ModelFormatDate, ModelFormatDecimalNumber, ModelFormatPercentageNumber
    {
        public string Symbol { get; set; }

        public int DecimalPlaces { get; set; }

        public string FormatString { get; set; }

        public bool UseThousandSeparator { get; set; }
    }

    public sealed class PageStandIn : Page
    {
        public HeaderFooter LeftHeader { get; set; }

        public HeaderFooter CenterHeader { get; set; }

        public HeaderFooter RightHeader { get; set; }

        public HeaderFooter LeftFooter { get; set; }

        public HeaderFooter CenterFooter { get; set; }

        public HeaderFooter RightFooter { get; set; }
    }
}
