/*
 * Turns the phone, message text, receiver, sender and status inputs of a small DevExpress panel
 * into a filter list for SMS queries. GetFilter adds one FilterSimple for each field that is not
 * blank once trimmed, and joins them with the block's filter logic. The caller's table prefixes go
 * before the column names: SMS, remote message, contact object and bsis. Init must run after
 * InitializeComponent because it fills the status combo that GetFilter reads. Clear empties every
 * input, so the next GetFilter returns a list with no filters.
 */
using System;
using Obvetor.ObraTix.Model.Entities.SMS;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    using System;
    using System.Collections.Generic;

    using Obvetor.ObraTix.Extensions;
    using Obvetor.ObraTix.Filters;
    using DevExpress.XtraEditors;
    using Obvetor.ObraTix.Model.Entities.SMS;

    /// <summary>
    /// Blok filtra SMS
    /// </summary>
    public class SmsFilterBlock : AbstractFilterBlock, IFilterComponent, ISimpleFilterComponent
    {
        #region Member variables

        /// <summary>
        /// How the separate field filters are joined. The constructor sets it to AND, and only the
        /// write-only FilterLogic property changes it.
        /// </summary>
        private EnumFilterLogic filterLogic;

        /// <summary>
        /// Owns the status combo, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LabelControl labelControlPhone;
        private TextEdit textEditPhone;
        private LabelControl labelControlReceiver;
        private TextEdit textEditReceiver;
        private LabelControl labelControlText;
        private TextEdit textEditText;
        private LabelControl labelControlSender;
        private TextEdit textEditSender;
        private LabelControl labelControlStatus;
        private Obvetor.ObraTix.GUIFramework.Controls.BoundComboBox boundComboBoxStatus;

        #endregion

        #region Constructors

        public SmsFilterBlock()
        {
            this.InitializeComponent();

            // With AND, a message must match every filled field to pass.
            this.filterLogic = EnumFilterLogic.AND;

            // Init needs the combo created by InitializeComponent.
            this.Init();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// A new value only affects lists built by later GetFilter calls; lists already returned
        /// keep the logic they were built with.
        /// </summary>
        public EnumFilterLogic FilterLogic
        {
            set { this.filterLogic = value; }
        }

        /// <summary>
        /// True when the combo holds a value whose text is not empty, or when any of the four text
        /// boxes holds any text.
        /// </summary>
        public override bool IsFilterActive
        {
            get
            {
                // Fields are not trimmed here, so text of only spaces counts as active while
                // GetFilter adds nothing for it.
                return (boundComboBoxStatus.EditValue != null && !string.IsNullOrEmpty(boundComboBoxStatus.EditValue.ToString())) ||
                    !string.IsNullOrEmpty(this.textEditPhone.Text) ||
                    !string.IsNullOrEmpty(this.textEditReceiver.Text) ||
                    !string.IsNullOrEmpty(this.textEditText.Text) ||
                    !string.IsNullOrEmpty(this.textEditSender.Text);
            }
        }

        #endregion

        #region IFilterComponent members

        /// <summary>
        /// Each field is trimmed before testing and use. For example, a phone entry of " 123 " is
        /// matched as "123" against both phone columns under smsPrefix. The receiver and sender
        /// names use contactObjPrefix and bsisPrefix, and the status subquery uses remotePrefix.
        /// </summary>
        public IFilterList GetFilter(string smsPrefix, string remotePrefix, string contactObjPrefix, string bsisPrefix)
        {
            IFilterList f_result = new FilterList();

            // This logic joins the separate field filters. It is And unless set through
            // FilterLogic.
            f_result.FilterLogic = this.filterLogic;

            // One variable is reused, but each field gets its own new FilterSimple instance.
            FilterSimple<string> f_phone = null;

            // filtr numeru telefonu
            if (!string.IsNullOrEmpty(this.textEditPhone.Text.Trim()))
            {
                f_phone = new FilterSimple<string>();
                f_phone.Prefix = smsPrefix;
                // The number matches either the sender or the receiver column, so the two
                // conditions are joined by OR.
                f_phone.FilterLogic = EnumFilterLogic.OR;
                // The final true is passed for every typed field, while the fixed f_out value
                // passes false.
                f_phone.Add(this.textEditPhone.Text.Trim(), "sender_phone_no", "'", true);
                f_phone.Add(this.textEditPhone.Text.Trim(), "receiver_phone_no", "'", true);

                f_result.Add(f_phone);
            }

            // filtr tekstu SMS
            if (!string.IsNullOrEmpty(this.textEditText.Text.Trim()))
            {
                // Message text is matched against the SMS table's text column.
                f_phone = new FilterSimple<string>();
                f_phone.Prefix = smsPrefix;
                f_phone.Add(this.textEditText.Text.Trim(), "text", "'", true);

                f_result.Add(f_phone);
            }

            // filtr odbiorcy
            if (!string.IsNullOrEmpty(this.textEditReceiver.Text.Trim()))
            {
                f_phone = new FilterSimple<string>();
                // The receiver is matched by the name column of the contact object table, not by a
                // phone number.
                f_phone.Prefix = contactObjPrefix;
                f_phone.Add(this.textEditReceiver.Text.Trim(), "name", "'", true);

                f_result.Add(f_phone);
            }

            // filtr wysyłającego
            if (!string.IsNullOrEmpty(this.textEditSender.Text.Trim()))
            {
                f_phone = new FilterSimple<string>();
                // The sender is matched against eq_name under the bsis prefix.
                f_phone.Prefix = bsisPrefix;
                f_phone.Add(this.textEditSender.Text.Trim(), "eq_name", "'", true);

                f_result.Add(f_phone);
            }

            // filtr wychodzących
            if (this.boundComboBoxStatus.EditValue != null)
            {
                f_phone = new FilterSimple<string>();
                f_phone.Prefix = smsPrefix;
                // Any status choice also limits the list to outgoing messages (f_out = 'Y').
                f_phone.Add("Y", "f_out", "'", false);

                // The outgoing flag is its own entry in the list, so filterLogic joins it to the
                // other fields like any other filter.
                f_result.Add(f_phone);

                // filtr statusu wysyłania/odbioru
                f_phone = new FilterSimple<string>();
                // With smsPrefix "s.", remotePrefix "r." and status 2, the phrase below reads
                // "(SELECT MIN(r.status) FROM swd_sms_remote_msg r WHERE r.sms_msg_id = s.id) =
                // 2".
                f_phone.Prefix = smsPrefix;
                f_phone.FilterLogic = EnumFilterLogic.OR;

                // MIN over the remote rows of this message gives one status per SMS. remotePrefix
                // must end with a dot, since its trimmed form is the subquery alias: "r." gives
                // alias "r" and column "r.status". Convert.ToByte throws if the selected value
                // does not fit a byte.
                f_phone.AddPhrase(string.Format("(SELECT MIN({0}status) FROM swd_sms_remote_msg {1} WHERE {0}sms_msg_id = {2}id) = {3}", remotePrefix, remotePrefix.TrimEnd('.'), smsPrefix, Convert.ToByte(this.boundComboBoxStatus.EditValue)));

                // For Sent, a message with no remote rows also matches, because MIN over no rows
                // is NULL. The OR set above joins both phrases.
                if (Convert.ToByte(this.boundComboBoxStatus.EditValue) == (byte)SMSStatus.SentToReceiver)
                {
                    f_phone.AddPhrase(string.Format("(SELECT MIN({0}status) FROM swd_sms_remote_msg {1} WHERE {0}sms_msg_id = {2}id) IS NULL", remotePrefix, remotePrefix.TrimEnd('.'), smsPrefix, Convert.ToByte(this.boundComboBoxStatus.EditValue)));
                }

                f_result.Add(f_phone);
            }


            // The list's FilterLogic is set even when no field added a filter.
            return f_result;
        }

        /// <summary>
        /// Only the four-prefix overload is supported.
        /// </summary>
        public IFilterList GetFilter(string prefix)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IFilterBlock members

        /// <summary>
        /// FilterLogic is not reset here. After this call IsFilterActive is false.
        /// </summary>
        public override void Clear()
        {
            this.textEditPhone.Text = string.Empty;
            this.textEditReceiver.Text = string.Empty;
            this.textEditSender.Text = string.Empty;
            this.textEditText.Text = string.Empty;

            // A null status turns off both the outgoing and the status filters.
            this.boundComboBoxStatus.EditValue = null;
        }

        #endregion

        #region ISimpleFilterComponent Members

        /// <summary>
        /// Saving settings is not supported, so callers must not persist this block through
        /// ISimpleFilterComponent.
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

        #region Private methods

        /// <summary>
        /// The combo shows each item's Name and gives its Value as EditValue. GetFilter converts
        /// that value with Convert.ToByte.
        /// </summary>
        private void Init()
        {
            // status

            this.boundComboBoxStatus.DisplayMember = "Name";
            this.boundComboBoxStatus.ValueMember = "Value";

            List<EnumTunnelObject<SMSStatus>> f_statusList = new List<EnumTunnelObject<SMSStatus>>();
            // The leading null item gives the combo an empty choice. Picking it leaves EditValue
            // null, so no status filter is built.
            f_statusList.Add(null);
            f_statusList.AddRange(EnumTunnelObject<SMSStatus>.GetListByEnum());

            this.boundComboBoxStatus.DataSource = f_statusList;
        }

        /// <summary>
        /// Builds the labels, editors and layout. Phone, receiver and text are limited to 50, 100
        /// and 200 characters, and sender has no MaxLength set. The combo's data source and members
        /// stay empty until Init runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControlPhone = new DevExpress.XtraEditors.LabelControl();
            this.textEditPhone = new DevExpress.XtraEditors.TextEdit();
            this.labelControlReceiver = new DevExpress.XtraEditors.LabelControl();
            this.textEditReceiver = new DevExpress.XtraEditors.TextEdit();
            this.labelControlText = new DevExpress.XtraEditors.LabelControl();
            this.textEditText = new DevExpress.XtraEditors.TextEdit();
            this.labelControlSender = new DevExpress.XtraEditors.LabelControl();
            this.textEditSender = new DevExpress.XtraEditors.TextEdit();
            this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
            this.boundComboBoxStatus = new Obvetor.ObraTix.GUIFramework.Controls.BoundComboBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReceiver.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSender.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundComboBoxStatus.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlPhone
            // 
            this.labelControlPhone.Location = new System.Drawing.Point(12, 5);
            this.labelControlPhone.Name = "labelControlPhone";
            this.labelControlPhone.Size = new System.Drawing.Size(74, 13);
            this.labelControlPhone.TabIndex = 0;
            this.labelControlPhone.Text = "Numer telefonu";
            // 
            // textEditPhone
            // 
            this.textEditPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditPhone.Location = new System.Drawing.Point(92, 2);
            this.textEditPhone.Name = "textEditPhone";
            this.textEditPhone.Properties.MaxLength = 50;
            this.textEditPhone.Size = new System.Drawing.Size(164, 20);
            this.textEditPhone.TabIndex = 1;
            // 
            // labelControlReceiver
            // 
            this.labelControlReceiver.Location = new System.Drawing.Point(45, 31);
            this.labelControlReceiver.Name = "labelControlReceiver";
            this.labelControlReceiver.Size = new System.Drawing.Size(41, 13);
            this.labelControlReceiver.TabIndex = 2;
            this.labelControlReceiver.Text = "Abonent";
            // 
            // textEditReceiver
            // 
            this.textEditReceiver.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditReceiver.Location = new System.Drawing.Point(92, 28);
            this.textEditReceiver.Name = "textEditReceiver";
            this.textEditReceiver.Properties.MaxLength = 100;
            this.textEditReceiver.Size = new System.Drawing.Size(164, 20);
            this.textEditReceiver.TabIndex = 3;
            // 
            // labelControlText
            // 
            this.labelControlText.Location = new System.Drawing.Point(3, 57);
            this.labelControlText.Name = "labelControlText";
            this.labelControlText.Size = new System.Drawing.Size(83, 13);
            this.labelControlText.TabIndex = 4;
            this.labelControlText.Text = "Treść wiadomości";
            // 
            // textEditText
            // 
            this.textEditText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditText.Location = new System.Drawing.Point(92, 54);
            this.textEditText.Name = "textEditText";
            this.textEditText.Properties.MaxLength = 200;
            this.textEditText.Size = new System.Drawing.Size(164, 20);
            this.textEditText.TabIndex = 5;
            // 
            // labelControlSender
            // 
            this.labelControlSender.Location = new System.Drawing.Point(30, 83);
            this.labelControlSender.Name = "labelControlSender";
            this.labelControlSender.Size = new System.Drawing.Size(56, 13);
            this.labelControlSender.TabIndex = 6;
            this.labelControlSender.Text = "Wysyłający";
            // 
            // textEditSender
            // 
            this.textEditSender.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditSender.Location = new System.Drawing.Point(92, 80);
            this.textEditSender.Name = "textEditSender";
            this.textEditSender.Size = new System.Drawing.Size(164, 20);
            this.textEditSender.TabIndex = 7;
            // 
            // labelControlStatus
            // 
            this.labelControlStatus.Location = new System.Drawing.Point(55, 109);
            this.labelControlStatus.Name = "labelControlStatus";
            this.labelControlStatus.Size = new System.Drawing.Size(31, 13);
            this.labelControlStatus.TabIndex = 8;
            this.labelControlStatus.Text = "Status";
            // 
            // boundComboBoxStatus
            // 
            this.boundComboBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.boundComboBoxStatus.DataSource = null;
            this.boundComboBoxStatus.DictionaryValueMode = false;
            this.boundComboBoxStatus.DisplayMember = "";
            this.boundComboBoxStatus.ItemChangeDelay = 1;
            this.boundComboBoxStatus.Location = new System.Drawing.Point(92, 106);
            this.boundComboBoxStatus.Name = "boundComboBoxStatus";
            this.boundComboBoxStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.boundComboBoxStatus.Properties.NullText = "<nie wybrano>";
            this.boundComboBoxStatus.Properties.ShowFooter = false;
            this.boundComboBoxStatus.Properties.ShowHeader = false;
            this.boundComboBoxStatus.Size = new System.Drawing.Size(164, 20);
            this.boundComboBoxStatus.TabIndex = 9;
            this.boundComboBoxStatus.UseContainsFilter = false;
            this.boundComboBoxStatus.ValueMember = "";
            // 
            // SmsFilterBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.boundComboBoxStatus);
            this.Controls.Add(this.labelControlStatus);
            this.Controls.Add(this.textEditSender);
            this.Controls.Add(this.labelControlSender);
            this.Controls.Add(this.textEditText);
            this.Controls.Add(this.labelControlText);
            this.Controls.Add(this.textEditReceiver);
            this.Controls.Add(this.labelControlReceiver);
            this.Controls.Add(this.textEditPhone);
            this.Controls.Add(this.labelControlPhone);
            this.Name = "SmsFilterBlock";
            this.Size = new System.Drawing.Size(259, 132);
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReceiver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSender.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundComboBoxStatus.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Override methods

        /// <summary>
        /// The components container, and with it the combo, is disposed only when disposing is
        /// true. The base class is called in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

    }
}
