// Stand-in for DevExpress.XtraEditors (DevExpress WinForms, not available here): DateEdit on the
// WinForms DateTimePicker and CheckedComboBoxEdit on a read-only TextBox that drops down a
// CheckedListBox, with their Properties (repository items) and the Controls helpers the program
// uses. Only the members the program uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo
    }

    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            base.AddRange(buttons);
        }
    }

    public class ListBoxItem
    {
        public ListBoxItem(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        /// <summary>Text shown for the item; the value's own text when not set.</summary>
        public string Description { get; set; }

        public override string ToString()
        {
            return Description ?? Convert.ToString(Value);
        }
    }

    public class CheckedListBoxItem : ListBoxItem
    {
        private CheckState m_checkState;

        public CheckedListBoxItem(object value) : base(value)
        {
        }

        internal CheckedListBoxItemCollection Owner { get; set; }

        public CheckState CheckState
        {
            get { return m_checkState; }
            set
            {
                if (m_checkState == value)
                    return;
                m_checkState = value;
                if (Owner != null)
                    Owner.OnChanged();
            }
        }
    }

    public class CheckedListBoxItemCollection : IEnumerable
    {
        private readonly List<CheckedListBoxItem> m_items = new List<CheckedListBoxItem>();
        private readonly Action m_changed;

        public CheckedListBoxItemCollection(Action changed)
        {
            m_changed = changed;
        }

        /// <summary>The item holding this value, or null.</summary>
        public CheckedListBoxItem this[object value]
        {
            get { return m_items.Find(i => Equals(i.Value, value)); }
        }

        public int Add(object value)
        {
            CheckedListBoxItem item = value as CheckedListBoxItem ?? new CheckedListBoxItem(value);
            item.Owner = this;
            m_items.Add(item);
            OnChanged();
            return m_items.Count - 1;
        }

        public void Clear()
        {
            m_items.Clear();
            OnChanged();
        }

        internal List<CheckedListBoxItem> List
        {
            get { return m_items; }
        }

        internal void OnChanged()
        {
            m_changed();
        }

        public IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        private readonly Action m_changed;
        private string m_editMask = "";

        public MaskProperties(Action changed)
        {
            m_changed = changed;
        }

        /// <summary>A .NET date format: a standard one-letter format ("D") or a custom pattern.</summary>
        public string EditMask
        {
            get { return m_editMask; }
            set { m_editMask = value; m_changed(); }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor with buttons; the WinForms controls draw their own button.</summary>
    public class RepositoryItemButtonEdit : ISupportInitialize
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
        }

        public EditorButtonCollection Buttons { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit(Action changed)
        {
            Appearance = new AppearanceObject(changed);
            Mask = new MaskProperties(changed);
            VistaTimeProperties = new RepositoryItemTimeEdit();
        }

        public AppearanceObject Appearance { get; private set; }
        public MaskProperties Mask { get; private set; }
        /// <summary>
        /// These two values are stored but nothing reads them in this stub, unlike DevExpress,
        /// where they switch the drop-down to a Vista-style calendar and add time editing.
        /// </summary>
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public RepositoryItemTimeEdit VistaTimeProperties { get; private set; }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        private readonly Action m_changed;
        private object m_dataSource;
        private string m_displayMember = "";
        private string m_valueMember = "";

        public RepositoryItemCheckedComboBoxEdit(Action changed)
        {
            m_changed = changed;
            Items = new CheckedListBoxItemCollection(changed);
        }

        public CheckedListBoxItemCollection Items { get; private set; }

        /// <summary>Size of the drop-down list; empty means the editor's width.</summary>
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public Control PopupControl { get; set; }

        /// <summary>A list whose rows become the items: ValueMember gives each Value, DisplayMember its text.</summary>
        public object DataSource
        {
            get { return m_dataSource; }
            set { m_dataSource = value; FillFromDataSource(); }
        }

        public string DisplayMember
        {
            get { return m_displayMember; }
            set { m_displayMember = value ?? ""; FillFromDataSource(); }
        }

        public string ValueMember
        {
            get { return m_valueMember; }
            set { m_valueMember = value ?? ""; FillFromDataSource(); }
        }

        /// <summary>The values of the checked items, separated by ", "; "" when none is checked.</summary>
        public object GetCheckedItems()
        {
            List<string> values = new List<string>();
            foreach (CheckedListBoxItem item in Items)
                if (item.CheckState == CheckState.Checked)
                    values.Add(Convert.ToString(item.Value));
            return string.Join(", ", values);
        }

        private void FillFromDataSource()
        {
            if (m_dataSource == null)
                return;
            IEnumerable rows = m_dataSource is IListSource
                ? ((IListSource)m_dataSource).GetList()
                : m_dataSource as IEnumerable;
            Items.Clear();
            if (rows == null)
                return;
            foreach (object row in rows)
            {
                CheckedListBoxItem item = new CheckedListBoxItem(Member(row, m_valueMember));
                item.Description = Convert.ToString(Member(row, m_displayMember));
                Items.Add(item);
            }
        }

        private static object Member(object row, string member)
        {
            if (member == "")
                return row;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(member, true);
            return property == null ? row : property.GetValue(row);
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A date editor: Properties.Mask.EditMask sets the shown format.</summary>
    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            Properties = new RepositoryItemDateEdit(ApplyProperties);
        }

        public RepositoryItemDateEdit Properties { get; private set; }

        public System.DateTime DateTime
        {
            get { return Value; }
            set { Value = value; }
        }

        public object EditValue
        {
            get { return Value; }
            set
            {
                // A null value is ignored here and the shown date stays, unlike DevExpress
                // DateEdit, which accepts null and shows an empty editor; the getter here always
                // returns a date.
                if (value != null)
                    Value = Convert.ToDateTime(value);
            }
        }

        public event EventHandler EditValueChanged;

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            if (EditValueChanged != null)
                EditValueChanged(this, eventargs);
        }

        private void ApplyProperties()
        {
            if (Properties.Appearance.Options.UseFont && Properties.Appearance.Font != null)
                Font = Properties.Appearance.Font;
            string mask = Properties.Mask.EditMask;
            if (string.IsNullOrEmpty(mask))
                return;
            Format = DateTimePickerFormat.Custom;
            CustomFormat = mask.Length == 1
                ? CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(mask[0])[0]
                : mask;
        }
    }

    /// <summary>
    /// A drop-down of check boxes: the box shows the checked items, a click (or F4 / Alt+Down)
    /// opens the list, and every change of a check raises EditValueChanged.
    /// </summary>
    public class CheckedComboBoxEdit : TextBox
    {
        private ToolStripDropDown m_popup;

        public CheckedComboBoxEdit()
        {
            ReadOnly = true;
            BackColor = SystemColors.Window;
            Cursor = Cursors.Hand;
            Properties = new RepositoryItemCheckedComboBoxEdit(OnItemsChanged);
        }

        public RepositoryItemCheckedComboBoxEdit Properties { get; private set; }

        public event EventHandler EditValueChanged;

        private void OnItemsChanged()
        {
            List<string> shown = new List<string>();
            foreach (CheckedListBoxItem item in Properties.Items)
                if (item.CheckState == CheckState.Checked)
                    shown.Add(item.ToString());
            string text = string.Join(", ", shown);
            if (text == Text)
                return;
            Text = text;
            if (EditValueChanged != null)
                EditValueChanged(this, EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ShowPopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
                ShowPopup();
        }

        public void ShowPopup()
        {
            CheckedListBox list = new CheckedListBox();
            list.CheckOnClick = true;
            list.BorderStyle = BorderStyle.None;
            foreach (CheckedListBoxItem item in Properties.Items.List)
                list.Items.Add(item, item.CheckState);
            list.ItemCheck += delegate (object sender, ItemCheckEventArgs e)
            {
                ((CheckedListBoxItem)list.Items[e.Index]).CheckState = e.NewValue;
            };

            Size size = Properties.PopupFormSize;
            if (size.IsEmpty)
                size = new Size(Width, Math.Min(300, Math.Max(1, list.Items.Count) * list.ItemHeight + 8));
            size = new Size(Math.Max(size.Width, Properties.PopupFormMinSize.Width),
                            Math.Max(size.Height, Properties.PopupFormMinSize.Height));
            list.Size = size;

            ToolStripControlHost host = new ToolStripControlHost(list);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.Size = size;

            if (m_popup != null)
                m_popup.Dispose();
            m_popup = new ToolStripDropDown();
            m_popup.Padding = Padding.Empty;
            m_popup.Items.Add(host);
            m_popup.Show(this, new Point(0, Height));
            list.Focus();
        }
    }
}
