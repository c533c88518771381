using System.Collections.Generic;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    /// <summary>
    /// Блок для выбора нескольких значений справоника.
    /// </summary>
    public partial class DictionaryValueFilterBlock : AbstractFilterBlock, IFilterComponent, ISimpleFilterComponent
    {
        /// <summary>
        /// Разделитель.
        /// </summary>
        private string separator = string.Empty;
        /// <summary>
        /// Логика итогового фильтра.
        /// </summary>
        private EnumFilterLogic filterLogic = EnumFilterLogic.OR;       
        /// <summary>
        /// Позиция следующего элемента.
        /// </summary>
        private int top = 3;
        /// <summary>
        /// Имя поля.
        /// </summary>
        private string fieldName = string.Empty;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="container">Container.</param>
        public DictionaryValueFilterBlock(IContainer container) 
        {
            // The container must not be null. The block registers with it so the block is disposed
            // together with the container.
            container.Add(this);
            
            InitializeComponent();
        }

        /// <summary>
        /// Разделитель.
        /// </summary>
        public String Separator
        {
            get
            {
                return this.separator;
            }
            set
            {
                this.separator = value;
            }
        }


        /// <summary>
        /// Логика итогового фильтра.
        /// </summary>
        public EnumFilterLogic FilterLogic
        {
            get
            {
                return this.filterLogic;
            }
            set
            {
                this.filterLogic = value;
            }
        }

        /// <summary>
        /// Имя поля в бд для составления фильтра.
        /// </summary>
        public String FieldName
        {
            get
            {
                return this.fieldName;
            }
            set
            {
                this.fieldName = value;
            }
        }

        /// <summary>
        /// Так как чекбоксы добавляются динамически, переопределим стандартное свойство.
        /// </summary>
        public override bool IsFilterActive
        {
            // The tick boxes are added at run time, so this scans the live child controls. It is
            // true once any box is ticked.
            get
            {
                foreach (Control c in this.Controls)
                {
                    if ((c is CheckEdit) && (c as CheckEdit).Checked)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Устанавливает значения справочника.
        /// </summary>
        /// <param name="values">Значения.</param>
        /// <param name="fieldName">Имя поля в БД для формирования фильтров.</param>
        public void SetDictionaryValues(Dictionary<long, String> values, String fieldName) 
        {
            // The field name is replaced, but new boxes are appended after any boxes already
            // present.
            this.fieldName = fieldName;

            foreach (KeyValuePair<long, String> kv in values)
            {
                AddDictionaryValue(kv.Key, kv.Value);
            }
        }

        /// <summary>
        /// Устанавливает значения справочника.
        /// </summary>
        /// <param name="values">Значения.</param>
        /// <param name="fieldName">Имя поля в БД для формирования фильтров.</param>
        public void SetDictionaryValues(List<AbstractSimpleDictionaryValue> values, String fieldName)
        {
            this.fieldName = fieldName;

            // The boxes appear in ascending Id order. The dictionary overload keeps the
            // dictionary's own enumeration order instead.
            foreach (AbstractSimpleDictionaryValue value in values.OrderBy(x => x.Id))
            {
                AddDictionaryValue(value.Id, value.Name);
            }
        }

        /// <summary>
        /// Возвращает выбрано ли значение в этом блоке.
        /// </summary>
        /// <param name="value">Значение.</param>
        /// <returns>Признак выбрано ли значение в блоке.</returns>
        public bool IsValueSelected(AbstractSimpleDictionaryValue value)
        {
            // A null value counts as not selected.
            if (value == null)
            {
                return false;
            }

            return this.IsValueSelected(value.Id);
        }

        /// <summary>
        /// Возвращает выбрано ли значение в этом блоке.
        /// </summary>
        /// <param name="valueId">Значение справочника.</param>
        /// <returns>Признак выбрано ли значение в блоке.</returns>
        public bool IsValueSelected(long valueId)
        {
            foreach (Control control in this.Controls)
            {
                // Tag is unboxed as long. A CheckEdit not added by AddDictionaryValue and carrying
                // a null or non-long Tag makes this throw.
                if ((control is CheckEdit) && (control as CheckEdit).Checked && (long)(control as CheckEdit).Tag == valueId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Возвращает фильтр.
        /// </summary>
        /// <param name="prefix">Префикс для названия поля в составном запроосе.</param>
        /// <returns>Фильтр.</returns>
        public IFilterList GetFilter(String prefix)
        {
            List<long> ids = new List<long>();
            foreach (Control c in this.Controls)
            {
                if ((c is CheckEdit) && (c as CheckEdit).Checked)
                {
                    // The same long-Tag rule applies here as in IsValueSelected.
                    ids.Add((long)(c as CheckEdit).Tag);
                }
            }
            List<String> strIds = new List<string>();
            foreach (long id in ids)
            {
                strIds.Add(id.ToString());
            }

            FilterSimple<Object> filter = null;
            // With no box ticked, the result is an empty FilterList, never a filter with an empty
            // phrase.
            if (strIds.Count > 0)
            {
                filter = new FilterSimple<Object>();
                filter.FilterLogic = this.filterLogic;
                filter.Prefix = prefix;
                if (this.filterLogic == EnumFilterLogic.OR)
                {
                    // For example, field F with ticked ids 2 and 5 gives "F in (2, 5)".
                    filter.AddPhrase(fieldName + " in (" + String.Join(", ", strIds.ToArray()) + ")");
                }
                else
                {
                    // The ids are still joined with OR, so this phrase also matches any one ticked
                    // value. For example, ids 2 and 5 give "( F = 2 OR F = 5) ". The block's logic
                    // reaches the filter only through FilterLogic.
                    filter.AddPhrase("( " + fieldName + " = " + String.Join(" OR " + fieldName + " = ", strIds.ToArray()) + ") ");
                }
            }

            FilterList result = new FilterList();
            if (filter != null)
            {
                result.Add(filter);
            }
            
            return result;
        }


        /// <summary>
        /// Сбрасывает состояние элементов управления в блоке к состоянию по умолчанию.
        /// </summary>
        public override void Clear()
        {
            //Убираем галки с чекбоксов.
            foreach (Control c in this.Controls)
            {
                // Only the ticks are removed. The boxes stay, so the list of values is unchanged.
                if (c is CheckEdit)
                {
                    (c as CheckEdit).Checked = false;
                }
            }
        }

        #region IFilterComponent Members

        /// <summary>
        /// Saving and restoring settings is not supported, and any call throws.
        /// </summary>
        public IFilterComponentSettings GetUpdatedSettings()
        {
            throw new NotSupportedException();
        }

        public void RestoreComponent(IFilterComponentSettings settings)
        {
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Добавляет в блок (динамически) чекбокс для выбора значения.
        /// </summary>
        /// <param name="id">Id.</param>
        /// <param name="value">Значение.</param>
        private void AddDictionaryValue(long id, String value)
        {
            CheckEdit cb = new CheckEdit();
            cb.Location = new System.Drawing.Point(3, top);
            cb.Properties.Caption = value;
            cb.Size = new System.Drawing.Size(75, 19);
            cb.Tag = id;
            cb.TabIndex = 0;
            // Setting Parent puts the box into Controls, which is what the selection checks and
            // GetFilter scan.
            cb.Parent = this;
            // Starting at x = 3 with the width reduced by 6 leaves 3 px on each side. The right
            // anchor keeps that margin when the block is resized.
            cb.Width = this.Width - 6;
            cb.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right);
            // Each box sits 18 px below the previous one, so the third box is at 3 + 2 × 18 = 39.
            // Top is never reset.
            top += 18;
            cb.Show();
        }
    }
}
