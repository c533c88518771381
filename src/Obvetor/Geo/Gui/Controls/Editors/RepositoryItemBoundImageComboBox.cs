/*
 * A DevExpress image combo box repository item built from an enumerable DataSource. For each
 * element, DisplayMember gives the item text and ImageMember an optional Image. The element itself
 * is stored as the item value. RefreshDataSource builds a fresh ImageCollection on each run and
 * assigns it to SmallImages, so image indices always refer to the current source. As in the plain
 * bound combo, changing a member name does not rebuild items; only a new DataSource reference or
 * an explicit refresh does.
 */
using Obvetor.Geo.Common.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    [UserRepositoryItem("RegisterRepositoryItemBoundImageComboBox")]
    [ComVisible(false)]
    public class RepositoryItemBoundImageComboBox : RepositoryItemImageComboBox
    {
        static RepositoryItemBoundImageComboBox()
        {
            RegisterRepositoryItemBoundImageComboBox();
        }

        private Object dataSource;
        private String displayMember;
        private String imageMember;

        public event EventHandler DataSourceChanged;

        public RepositoryItemBoundImageComboBox()
        {
        }

        public override String EditorTypeName
        {
            get
            {
                return "BoundImageComboBoxEdit";
            }
        }

        public Object DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                // Reference comparison only, so mutating the same collection needs an explicit
                // RefreshDataSource call.
                if (dataSource != value)
                {
                    dataSource = value;
                    RefreshDataSource();
                    OnDataSourceChanged(EventArgs.Empty);
                }
            }
        }

        public String DisplayMember
        {
            get
            {
                return displayMember;
            }
            set
            {
                if (displayMember != value)
                {
                    displayMember = value;
                }
            }
        }

        public String ImageMember
        {
            get
            {
                return imageMember;
            }
            set
            {
                if (imageMember != value)
                {
                    imageMember = value;
                }
            }
        }

        public static void RegisterRepositoryItemBoundImageComboBox()
        {
            // Existing registrations under this name are removed first, so registering again
            // replaces the entry instead of duplicating it.
            var editorClassInfo = EditorRegistrationInfo.Default.Editors["BoundImageComboBoxEdit"];
            if (editorClassInfo != null)
                EditorRegistrationInfo.Default.Editors.Remove(editorClassInfo);

            EditorRegistrationInfo.Default.Editors.Add(new DevExpress.XtraEditors.Registrator.EditorClassInfo(
                "BoundImageComboBoxEdit",
                typeof(BoundImageComboBoxEdit),
                typeof(RepositoryItemBoundImageComboBox),
                typeof(DevExpress.XtraEditors.ViewInfo.ImageComboBoxEditViewInfo),
                new DevExpress.XtraEditors.Drawing.ImageComboBoxEditPainter(),
                true,
                EditImageIndexes.ImageComboBoxEdit,
                typeof(DevExpress.Accessibility.ComboBoxEditAccessible)));
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            // Copies fields directly, bypassing the DataSource setter, so Items are neither
            // rebuilt nor is DataSourceChanged raised.
            dataSource = (item as RepositoryItemBoundImageComboBox).dataSource;
            displayMember = (item as RepositoryItemBoundImageComboBox).displayMember;
            imageMember = (item as RepositoryItemBoundImageComboBox).imageMember;
        }

        public void RefreshDataSource()
        {
            // Clearing precedes the null check, so a null source yields an empty list; SmallImages
            // keeps its previous collection in that case.
            Items.Clear();
            if (dataSource == null)
                return;

            BeginUpdate();
            var enumerableData = dataSource as IEnumerable;
            if (enumerableData != null)
            {
                var imageCollection = new ImageCollection();
                // Every image is fitted into this fixed 100 by 20 slot size of the collection.
                imageCollection.ImageSize = new Size(100, 20);

                foreach (Object dataItem in enumerableData)
                {
                    String displayValue = ReflectionHelper.GetObjectMemberValue(dataItem, displayMember).ToString();
                    // A member value that is not an Image is treated the same as no image.
                    var imageFromLookUp = ReflectionHelper.GetObjectMemberValue(dataItem, imageMember) as Image;
                    int imageCollectionIndex = -1;
                    if (imageFromLookUp != null)
                    {
                        // The index is read before adding, so it equals the new image's position.
                        // For example, elements A with an image, B without and C with an image get
                        // indices 0, -1 and 1.
                        imageCollectionIndex = imageCollection.Images.Count;
                        imageCollection.AddImage(imageFromLookUp);
                    }

                    // The data element itself becomes the item value, so the editor's edit value
                    // is the element rather than a member of it.
                    ImageComboBoxItem imageComboBoxItem = new ImageComboBoxItem(displayValue, dataItem, imageCollectionIndex);
                    Items.Add(imageComboBoxItem);
                }
                // Assigned only for enumerable sources, after all images are added, so the indices
                // recorded above match this collection.
                SmallImages = imageCollection;
            }
            EndUpdate();
        }

        protected virtual void OnDataSourceChanged(EventArgs args)
        {
            if (DataSourceChanged != null)
                DataSourceChanged(this, args);
        }
    }
}
