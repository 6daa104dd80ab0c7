/*
 * Builds a dialog whose content depends on the EditType passed to the constructor;
 * BiostarSyncSetup is the only type defined. For that type, the grid gets one row per custom
 * field, in DisplayIndex order, and the combo column lists a blank entry followed by the
 * description of every BioStar field. On save, the code deletes every stored mapping and then
 * creates one for each row whose chosen text matches a BioStar field's description. Grid row i
 * matches m_lstCustomFields[i] only because rows are added in list order and the grid does not let
 * the user add or delete rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace IXLEVEX.General
{
    /// <summary>
    /// Edit dialog chosen by EditType. BiostarSyncSetup: for every Lanvatia field pick the BioStar
    /// field (tblBioStarField) it is filled from during the BioStar sync; Save rewrites
    /// tblLanvatiaCustomFieldBioStarField.
    /// </summary>
    public partial class frmEditUC : Form
    {
        public enum EditType
        {
            BiostarSyncSetup
        }

        private EditType m_eEditType;
        private CLanvatiaCustomFieldList m_lstCustomFields;
        private CBioStarFieldList m_lstBioStarFields;

        public frmEditUC(EditType eEditType)
        {
            InitializeComponent();
            m_eEditType = eEditType;
            if (m_eEditType == EditType.BiostarSyncSetup)
            {
                this.Text = "BioStar Sync Setup";
                LoadBiostarSyncSetup();
            }
        }

        private void LoadBiostarSyncSetup()
        {
            m_lstCustomFields = new CLanvatiaCustomFieldList(false);
            m_lstCustomFields.OrderBy = CLanvatiaCustomField.Fields.DisplayIndex;
            m_lstCustomFields.Reload();
            m_lstBioStarFields = new CBioStarFieldList();
            CLanvatiaCustomFieldBioStarFieldList lstMappings = new CLanvatiaCustomFieldBioStarFieldList();

            // The blank entry lets a field stay unmapped, and it gives unmapped rows a value that
            // is in the combo's item list.
            colBioStarField.Items.Add("");
            foreach (CBioStarField objBioStarField in m_lstBioStarFields)
            {
                colBioStarField.Items.Add(objBioStarField.Description);
            }

            foreach (CLanvatiaCustomField objCustomField in m_lstCustomFields)
            {
                // If a field has more than one stored mapping, only the first is shown; a mapping
                // whose BioStar field is not in the list shows as blank.
                CLanvatiaCustomFieldBioStarField objMapping = lstMappings.FirstOrDefault(x => x.LanvatiaCustomFieldID == objCustomField.LanvatiaCustomFieldID);
                CBioStarField objBioStarField = objMapping == null ? null : m_lstBioStarFields.FirstOrDefault(x => x.BioStarFieldID == objMapping.BioStarFieldID);
                dgvFields.Rows.Add(objCustomField.Name, objBioStarField == null ? "" : objBioStarField.Description);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (m_eEditType == EditType.BiostarSyncSetup)
            {
                // This reads a fresh list from the store instead of the mappings loaded earlier,
                // and removes all of them before the grid's choices are written.
                foreach (CLanvatiaCustomFieldBioStarField objMapping in new CLanvatiaCustomFieldBioStarFieldList())
                {
                    objMapping.Delete();
                }
                for (int i = 0; i < m_lstCustomFields.Count; i++)
                {
                    // Convert.ToString turns a cell that was never set (null) into "".
                    string sBioStarField = Convert.ToString(dgvFields.Rows[i].Cells[colBioStarField.Index].Value);
                    // Matching is by description, so if two BioStar fields share a description,
                    // the first one in the list wins.
                    CBioStarField objBioStarField = m_lstBioStarFields.FirstOrDefault(x => x.Description == sBioStarField);
                    if (objBioStarField != null)
                    {
                        new CLanvatiaCustomFieldBioStarField(m_lstCustomFields[i].LanvatiaCustomFieldID, objBioStarField.BioStarFieldID).Save();
                    }
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
