/*
 * Shows course types from the person-course dictionary as a two-state checked tree with a name
 * column and a validity-period column. GetCourseType turns each dictionary value into a CatCourse
 * row, with its validity text built from the value's attributes, in part through FormatValidTo.
 * LoadData hands those rows to the base CheckedListFilterBlock, keyed by Id and linked to parents
 * through ParentId. Init adds the validity column and hooks TreeList1_AfterCheckNode, which keeps
 * the first-aid course and its recertificate checked or unchecked together.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Obvetor.ObraTix.GUIFramework.FilterBlocks;
using DevExpress.XtraTreeList.Columns;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using static Obvetor.ObraTix.Framework;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public partial class CourseTypeCheckedListFilterBlock : CheckedListFilterBlock
    {
        /// <summary>
        /// Dictionary id passed to both GenericDictionaryFramework lookups in GetCourseType.
        /// </summary>
        private const long PersonCourseDictionaryId = 703100001L;

        public CourseTypeCheckedListFilterBlock()
        {
            InitializeComponent();
            Init();
        }
        
        public CourseTypeCheckedListFilterBlock(IContainer container)
        {
            // Adding to the container ties this component's disposal to the container's.
            container.Add(this);
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Wczytuje dane słownikowe typy kursów.
        /// </summary>
        public void LoadData(bool aliveValueOnly, bool withoutIndefinite = false)
        {
            // Rows are bound with Id as key field, Name as display field and ParentId as parent
            // field; FindNodeByKeyID in the check handler depends on Id being the key.
            LoadData(GetCourseType(aliveValueOnly, withoutIndefinite), "Id", "Name", "ParentId", false, false);

            // Checks are set to two-state again after loading, so a parent node never shows an
            // indeterminate mark.
            this.IsThreeStateCheck = false;
            this.treeList1.OptionsBehavior.AllowIndeterminateCheckState = false;
        }

        private void Init()
        {
            treeList1.Columns[0].Caption = "Nazwa";

            // Extra column bound to CatCourse.ValidTo, placed right after the name column.
            TreeListColumn column1 = treeList1.Columns.Add();
            column1.Name = "treeListColumnValidTo";
            column1.FieldName = "ValidTo";
            column1.Caption = "Okres ważności";
            column1.Visible = true;
            column1.VisibleIndex = 1;

            treeList1.OptionsView.ShowColumns = true;
            this.IsThreeStateCheck = false;
            this.treeList1.OptionsBehavior.AllowIndeterminateCheckState = false;
            treeList1.AfterCheckNode += TreeList1_AfterCheckNode;
        }

        private void TreeList1_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Detaching for the duration keeps any AfterCheckNode raised by setting
            // otherNode.Checked below from re-entering this handler.
            treeList1.AfterCheckNode -= TreeList1_AfterCheckNode;
            CatCourse courseType = treeList1.GetDataRecordByNode(e.Node) as CatCourse;
            if (courseType != null)
            {
                TreeListNode otherNode = null;

                // For example, checking the first-aid course also checks its recertificate node,
                // and unchecking either one unchecks the other; nodes for any other course leave
                // otherNode null.
                if (courseType.Id == CatCourse.FirstAidCourse)
                {
                    otherNode = treeList1.FindNodeByKeyID(CatCourse.FirstAidCourseRecertificate);
                }
                else if (courseType.Id == CatCourse.FirstAidCourseRecertificate)
                {
                    otherNode = treeList1.FindNodeByKeyID(CatCourse.FirstAidCourse);
                }

                if (otherNode != null)
                {
                    otherNode.Checked = e.Node.Checked;
                }
            }

            // Node colours are refreshed after every check, whether or not a paired node was
            // found, and only then is the handler attached again.
            treeList1.SetBackgroundColorAfterCheckNodes();
            treeList1.AfterCheckNode += TreeList1_AfterCheckNode;
        }

        public class CatCourse
        {
            public const long FirstAidCourse = 16934100001;
            public const long FirstAidCourseRecertificate = 16944100001;
            private long id;

            public long Id
            {
                get { return id; }
                set { id = value; }
            }
            private string name;

            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            private string validTo;

            public string ValidTo
            {
                get { return validTo; }
                set { validTo = value; }
            }
            private PersonCourseDictionaryValue dictValue;

            public PersonCourseDictionaryValue DictValue
            {
                get { return dictValue; }
                set { dictValue = value; }
            }

            /// <summary>
            /// Only the two first-aid ids take a parent from DictValue.ParentValueId, which needs
            /// DictValue to be set; every other course returns null and so sits at the root of the
            /// tree.
            /// </summary>
            public long? ParentId
            {
                get
                {
                    if(id == FirstAidCourse || id == FirstAidCourseRecertificate)
                    {
                        return dictValue.ParentValueId;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        private List<CatCourse> GetCourseType(bool aliveValueOnly, bool withoutIndefinite)
        {
            List<CatCourse> result = new List<CatCourse>();

            List<PersonCourseDictionaryValue> val = null;

            // aliveValueOnly chooses between GetValuesByDictionaryId and
            // GetAllValuesByDictionaryId for the same dictionary.
            if (aliveValueOnly)
            {
                val = GenericDictionaryFramework.GetValuesByDictionaryId<PersonCourseDictionaryValue>(PersonCourseDictionaryId);
            }
            else
            {
                val = GenericDictionaryFramework.GetAllValuesByDictionaryId<PersonCourseDictionaryValue>(PersonCourseDictionaryId);
            }

            foreach (var item in val)
            {
                CatCourse courseType = new CatCourse();
                courseType.Id = item.Id;
                courseType.Name = item.Name;
                courseType.DictValue = item;
                
                // With both Attribute0 and Attribute1 empty the course counts as valid
                // indefinitely, and withoutIndefinite drops such rows from the result altogether.
                if (string.IsNullOrEmpty(item.Attribute0) && string.IsNullOrEmpty(item.Attribute1))
                {
                    courseType.ValidTo = "Ważne bezterminowo";

                    if(withoutIndefinite)
                        continue;
                }
                else
                {
                    // Attribute0 and Attribute2 are both parsed as integers; only when both parse
                    // is FormatValidTo used, otherwise Attribute2 and Attribute1 are joined with a
                    // space as they stand.
                    int time = 0;
                    bool timeConvert = int.TryParse(item.Attribute0, out time);

                    int timeUnit = 0;
                    bool timeUnitConvert = int.TryParse(item.Attribute2, out timeUnit);

                    if (timeConvert && timeUnitConvert)
                    {
                        courseType.ValidTo = FormatValidTo(timeUnit, time); 
                    }
                    else
                    {
                        courseType.ValidTo = item.Attribute2 + " " + item.Attribute1;
                    }
                }

                result.Add(courseType);
            }

            return result;
        }

        /// <summary>
        /// Builds "count unit" with Polish plural forms: timeUnit 1 means days, 2 months, 3 years.
        /// For example, time 3 with timeUnit 2 gives "3 miesiące", while time 7 gives "7 miesięcy".
        /// Only 2 to 4 take the middle form, so 22 falls to the last branch. Any other timeUnit
        /// leaves the unit empty, giving the number followed by a trailing space.
        /// </summary>
        private string FormatValidTo(int time, int timeUnit)
        {
            string timeUnitString = string.Empty;

            switch (timeUnit)
            {
                case 1: timeUnitString = time == 1 ? "dzień" : "dni"; break;
                case 2:

                    if (time == 1)
                    {
                        timeUnitString = "miesiąc";
                    }
                    else if (time > 1 && time < 5)
                    {
                        timeUnitString = "miesiące";
                    }
                    else
                    {
                        timeUnitString = "miesięcy";
                    }

                    break;
                case 3:

                    if (time == 1)
                    {
                        timeUnitString = "rok";
                    }
                    else if (time > 1 && time < 5)
                    {
                        timeUnitString = "lata";
                    }
                    else
                    {
                        timeUnitString = "lat";
                    }

                    break;
            }

            return string.Format("{0} {1}", time.ToString(), timeUnitString);
        }
    }
}
