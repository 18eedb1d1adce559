/*
 * Lets the user edit the drawing-header item lists of a set of headers and link each item to a
 * document property, free text, hold text or a redundant marker. The constructor takes one item
 * list per header from GetUpdatedDHStructure, fills the header combo and binds the left grid to
 * the selected header's list through a DrawingHeaderBinder. The right grid is built once as a tree
 * of properties from the drawing, project, variant and workspace documents. Toolbar buttons,
 * double-click and the Delete key all end in ChangeDHType, which rewrites the items selected in
 * the left grid. Save and Fill write the lists back onto the headers and close with OK or Yes;
 * Cancel closes without writing them back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using QUADATO.Harness.Common;
using QUADATO.Harness.Common.Extensions;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.Core;
using QUADATO.Harness.Core.Props;
using QUADATO.Harness.Primitives.Forms;
using QUADATO.Harness.Primitives.Utils;
using QUADATO.Harness.Primitives.Grids.FlexGrid;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;
using QUADATO.Harness.ProjectCore.Organization;


namespace QUADATO.Harness.Nailboard.Forms
{
    public partial class ManageDHs : FlexForm
    {
        #region Private members
        /// <summary>
        /// References to cloned items (for cancel button)
        /// </summary>
        private List<DHItemsList> _dhs;
        /// <summary>
        /// Drawing headers
        /// </summary>
        private List<OccNDrawingHeader> _occsDH;
        /// <summary>
        /// Property source for grid
        /// </summary>
        private DrawingHeaderBinder _dhBinder;
        #endregion

        #region Public properties
        /// <summary>
        /// Read by the caller after the dialog closes; nothing in this form reads the checkbox
        /// itself.
        /// </summary>
        public bool FullDate => chkFullDate.Checked;
        #endregion

        #region Interface for containing object
        /// <summary>
        /// Passes null for every argument, and the constructor tolerates that: a null header list
        /// gives an empty combo and a disabled item grid, and null property sources add no rows to
        /// the property tree.
        /// </summary>
        protected ManageDHs()
            : this(null, null, null, null, null, null)
        {
        }



        /// <summary>
        /// Class constructor
        /// </summary>
        public ManageDHs(Flex2DDrawing organizer, List<OccNDrawingHeader> occsDH, CommonDocProps projProps, CommonDocProps varProps, List<CommonDocProps> worksProps, CommonDocProps nailProps)
        {
            // Must run first, because every later step uses the grids, combo and help provider
            // that it creates.
            InitializeComponent();
            BackColor = ControlUtils.GetFormBGColor();
            this.flexDH.Load2007Style();
            this.flexProps.Load2007Style();
            _organizer = organizer;
            // The header list must be stored before CloneDHItems, which reads it.
            _occsDH = occsDH;
            //first, clone DH item lists
            CloneDHItems();
            _projProps = projProps;
            _varProps = varProps;
            _worksProps = worksProps;
            // All four property sources must be set before SetPropGrid, which reads them to build
            // the property tree.
            _drawingProps = nailProps;
            //fill data sources combo
            FillCombo();
            //fill properties grid
            SetDHGrid(cmbDHs.SelectedIndex);
            SetPropGrid();
            //help
            helpProvider1.SetHelpKeyword(this, "WSP_DrawingHeader_edit.htm");
            // Replaces the help keyword and help string that InitializeComponent set for this
            // form.
            helpProvider1.SetHelpString(this, "WSP_DrawingHeader_edit.htm");
        }
        #endregion

        //clone DH items
        [SuppressMessage("ReSharper", "HeuristicUnreachableCode")]
        private void CloneDHItems()
        {
            DHItemsList dhItems;
            // Rebuilt from scratch, so _dhs[i] always belongs to _occsDH[i]; SaveChanges depends
            // on this pairing.
            _dhs = new List<DHItemsList>();
            foreach (OccNDrawingHeader occDH in _occsDH.EmptyIfNull())
            {
                // The dialog edits these lists, not the headers directly; a header only receives
                // its list again in SaveChanges.
                dhItems = occDH.GetUpdatedDHStructure();
                _dhs.Add(dhItems);
            }
        }

        #region Event handlers
        /// <summary>
        /// Save writes the edited lists back onto the headers and closes with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //save items
            SaveChanges();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Fill saves in the same way but closes with Yes, so the caller can tell the two buttons
        /// apart.
        /// </summary>
        private void btnFill_Click(object sender, EventArgs e)
        {
            //save items
            SaveChanges();
            DialogResult = DialogResult.Yes;
        }

        //save items
        private void SaveChanges()
        {
            // Walks by index, because CloneDHItems built _dhs[i] from _occsDH[i], so each header
            // gets back its own list.
            for (int i = 0; i < _occsDH.Count; i++)
            {
                _occsDH[i].DHItems = _dhs[i];
            }
        }

        /// <summary>
        /// SaveChanges is skipped, so the headers' DHItems are not reassigned.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Rebinds the item grid to the list of the header just picked.
        /// </summary>
        private void cmbDHs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetDHGrid(cmbDHs.SelectedIndex);
        }

        private void btnAssign_Click(object sender, System.EventArgs e)
        {
            AssignProperty();
        }

        private void btnCustom_Click(object sender, System.EventArgs e)
        {
            CustomField();
        }

        private void btnHold_Click(object sender, System.EventArgs e)
        {
            // Passes a null value, so ChangeDHType keeps each item's current Text as its Value
            // while clearing its property link.
            ChangeDHType(DHItem.DHItemType.HOLDED, DHItem.DHEntityType.NONE, String.Empty, new PropID(), null, string.Empty);
        }

        private void btnRedundant_Click(object sender, System.EventArgs e)
        {
            // Passes an empty value instead of null, so each selected item's Value is cleared
            // along with its link.
            ChangeDHType(DHItem.DHItemType.REDUNDANT, DHItem.DHEntityType.NONE, String.Empty, new PropID(), String.Empty, String.Empty);
        }

        /// <summary>
        /// Cancels any move onto a row whose UserData holds no DHItem (document roots, groups and
        /// data-source headings), so only property rows can be selected; the header row 0 and
        /// out-of-range rows are not checked.
        /// </summary>
        private void flexProps_BeforeSelChange(object sender, RangeEventArgs e)
        {
            CellRange cr = e.NewRange;
            int row = cr.TopRow;
            if (row > 0 && row < flexProps.Rows.Count)
            {
                // Setting Cancel keeps the previous selection in place.
                e.Cancel = (flexProps.Rows[row].UserData == null);
            }
        }

        private void flexProps_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking a property row assigns it in the same way as the Assign property
            // button.
            AssignProperty();
        }

        private void ManageDHs_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Delete whichever control has focus; the selected
            // items become free text with an empty value.
            if (e.KeyCode == Keys.Delete)
            {
                CustomField();
            }
        }

        private void AssignProperty()
        {
            //property grid selected row, it cannot be first two roots or custom root
            if (flexProps.RowSel > 0 && flexProps.RowSel < flexProps.Rows.Count)
            {
                // RowSel is the last row of the selection, so with several rows selected that
                // row's property is the one assigned.
                int selRow = flexProps.RowSel;
                if (flexProps.Rows[selRow].UserData != null)
                {
                    DHItem dhprop = flexProps.Rows[selRow].UserData as DHItem;
                    if (dhprop != null)
                    {
                        // Column 1 holds the value shown for the property, and it becomes the
                        // Value of every selected item.
                        String value = flexProps.Rows[selRow][1].ToString();
                        // Copies the entity, owner id, PropID and data-source id stored on the
                        // property row into the selected items.
                        ChangeDHType(DHItem.DHItemType.PROPERTY, dhprop.RelEntity, dhprop.RelId, dhprop.RelProp, value, dhprop.DataSourceID);
                    }
                }
            }
        }

        private void CustomField()
        {
            // Clears every link: no entity, empty id, an empty PropID, an empty value and no data
            // source.
            ChangeDHType(DHItem.DHItemType.FREETEXT, DHItem.DHEntityType.NONE, String.Empty, new PropID(), String.Empty, String.Empty);
        }

        #endregion

        #region Private functions
        /// <summary>
        /// Method which will fill combo box with DH names
        /// </summary>
        private void FillCombo()
        {
            // DropDownList lets the user only pick an existing header name, never type one.
            cmbDHs.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDHs.Items.Clear();
            foreach (OccNDrawingHeader occDH in _occsDH.EmptyIfNull())
            {
                // One entry per header, in the order of _occsDH and _dhs.
                cmbDHs.Items.Add(occDH.Name);
            }
            if (cmbDHs.Items.Count > 0)
            {
                // Changing SelectedIndex from -1 to 0 raises cmbDHs_SelectedIndexChanged, so
                // SetDHGrid also runs through that handler.
                cmbDHs.SelectedIndex = 0;
            }
            else
            {
                // With no headers there is no selection, and SetDHGrid(-1) then disables the item
                // grid.
                cmbDHs.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Method which will start update of flexgrid
        /// </summary>
        private void SetDHGrid(int dhIndex)
        {
            // The range check also catches the -1 that an empty combo reports.
            if (dhIndex >= 0 && dhIndex < _dhs.Count)
            {
                flexDH.SelectionMode = SelectionModeEnum.RowRange;
                // A new binder on each call binds the grid to _dhs[dhIndex], the same list object
                // that ChangeDHType edits.
                _dhBinder = new DrawingHeaderBinder();
                _dhBinder.Grid = flexDH;
                _dhBinder.DataSource = _dhs[dhIndex];
            }
            else
            {
                // Only disables the grid; the grid keeps whatever it showed before.
                flexDH.Enabled = false;
            }
        }

        /// <summary>
        /// Method which will set DH item to different type
        /// </summary>
        private void ChangeDHType(DHItem.DHItemType type, DHItem.DHEntityType relEntity, String relId, PropID relProp, String value, string dataSourceID)
        {
            //flag of change
            Boolean changed = false;
            //get fixed rows
            int fixedRows = flexDH.Rows.Fixed;
            // With no valid selection nothing changes and no refresh happens.
            if (flexDH.Selection.IsValid)
            {
                //save selection
                CellRange selRange = flexDH.Selection;
                //get all selected items
                for (int i = flexDH.Selection.TopRow; i <= flexDH.Selection.BottomRow; i++)
                {
                    changed = true;
                    //change type
                    DHItem item = _dhs[cmbDHs.SelectedIndex][i - fixedRows];
                    item.Type = type;
                    item.RelEntity = relEntity;
                    item.RelId = relId;
                    item.RelProp = relProp;
                    item.DataSourceID = dataSourceID;
                    // Null means keep the item's Text as its value, the Hold case; any other
                    // value, even empty, is used as given.
                    item.Value = (value != null) ? value : item.Text;
                    item = null;
                }
                //if there is a change, the refreh data
                if (changed)
                {
                    // The items were changed in place, so the binder is told its list changed and
                    // the grid picks up the new values; the saved range is then selected again so
                    // the same rows stay highlighted.
                    _dhBinder.DataSource.OnDataChange();
                    flexDH.Select(selRange);
                }
            }
        }

        /// <summary>
        /// Method to set property grid
        /// </summary>
        private void SetPropGrid()
        {
            //first setup a grid
            flexProps.Cols.Fixed = 0;
            // Resetting to two columns and only the header row clears any earlier tree before it
            // is built again.
            flexProps.Cols.Count = 2;
            flexProps.Rows.Fixed = 1;
            flexProps.Rows.Count = 1;
            // Column 0 carries the tree and the names; column 1 carries the values.
            flexProps.Tree.Column = 0;
            flexProps.Cols[0].AllowEditing = false;
            flexProps.Cols[0].AllowSorting = false;
            flexProps.Cols[0].TextAlign = TextAlignEnum.LeftCenter;
            flexProps.Cols[1].AllowEditing = false;
            flexProps.Cols[1].AllowSorting = false;
            flexProps.Cols[1].TextAlign = TextAlignEnum.LeftCenter;
            flexProps.SelectionMode = SelectionModeEnum.Row;
            // Free merging lets group rows, whose two cells hold the same text, show as one cell
            // across both columns.
            flexProps.AllowMerging = AllowMergingEnum.Free;
            //start filling in properties
            int index = 1;
            //nailboard properties
            if (_organizer is FlexNailboard)
            {
                // Only nailboard and cable drawing organizers get a drawing block; for any other
                // organizer this block is skipped.
                SetSubProps(ref index, "Nailboard",
                    DHItem.DHEntityType.NAILBOARD, _drawingProps, _organizer);
            }
            else if (_organizer is FlexCableDrawing)
            {
                SetSubProps(ref index, "CableDrawing",
                    DHItem.DHEntityType.CABLEDRAWING, _drawingProps, _organizer);
            }
            //project properties
            SetSubProps(ref index, "Project",
                DHItem.DHEntityType.PROJECT, _projProps, _organizer);
            //variant properties
            SetSubProps(ref index, "Variant",
                DHItem.DHEntityType.VARIANT, _varProps, _organizer);
            //workspace properties
            foreach (CommonDocProps props in _worksProps.EmptyIfNull())
            {
                // The document type only chooses the root label; workdesks and workspaces both use
                // the WORKSPACE entity.
                if (props.Type == FlexDocType.WORKDESK)
                {
                    SetSubProps(ref index, "Workdesk",
                        DHItem.DHEntityType.WORKSPACE, props, _organizer);
                }
                else
                {
                    SetSubProps(ref index, "Workspace",
                        DHItem.DHEntityType.WORKSPACE, props, _organizer);
                }
            }
            //header row
            flexProps.Rows[0][0] = Singleton<LRS>.Instance["Category", "Category"] + " [" + Singleton<LRS>.Instance["Name", "Name"] + "]";
            // The header row is labelled last, after SetSubProps has inserted every row below it.
            flexProps.Rows[0][1] = Singleton<LRS>.Instance["Value", "Value"];
            flexProps.AutoSizeCol(0);
            // Leaves no current row, so no property is selected when the dialog opens.
            flexProps.Row = -1;
        }

        /// <summary>
        /// Method which will add properties of one document to property grid
        /// </summary>
        private void SetSubProps(ref int index, String rootName, DHItem.DHEntityType rootEntity, CommonDocProps props, FlexBaseOrganizer organizer)
        {
            // A null source adds no rows and leaves index unchanged.
            if (props != null)
            {
                // The tree has four levels: 0 for the document root, 1 for groups, 2 for
                // properties and 3 for the fields of one data source.
                rootName = Singleton<LRS>.Instance[rootName, rootName];
                //root node
                Node node = flexProps.Rows.InsertNode(index++, 0);
                // Groups copy their label into column 1 and allow merging so the label spans both
                // columns; null UserData marks them as rows that cannot be assigned.
                node.Row[0] = rootName + " [" + props.Name + "]";
                node.Row[1] = node.Row[0];
                node.Row.AllowMerging = true;
                node.Row.UserData = null;
                //standard properties
                node = flexProps.Rows.InsertNode(index++, 1);
                node.Row[0] = Singleton<LRS>.Instance["Standard", "Standard"];
                node.Row[1] = node.Row[0];
                node.Row.AllowMerging = true;
                node.Row.UserData = null;
                // Each standard property is tagged with the owning document's ParentID and a key
                // such as "NAME", which a linked item keeps as RelId and RelProp.
                SetSubPropsItem(ref index, rootEntity, props.ParentID, "Name", "NAME", props.Name, PROP_TYPE.Text);
                SetSubPropsItem(ref index, rootEntity, props.ParentID, "CreatedBy", "CRBY", props.CreatedBy, PROP_TYPE.Text);
                SetSubPropsItem(ref index, rootEntity, props.ParentID, "CreatedDate", "CRDT", props.CreatedDate.ToString(), PROP_TYPE.Text);
                SetSubPropsItem(ref index, rootEntity, props.ParentID, "LastModified", "LSTM", props.LastModified.ToString(), PROP_TYPE.Text);
                SetSubPropsItem(ref index, rootEntity, props.ParentID, "Description", "DESC", props.Description, PROP_TYPE.Text);
                if (props.Type == FlexDocType.WORKDESK || props.Type == FlexDocType.WORKSPACE
                    || props.Type == FlexDocType.CABLEDRAWING || props.Type == FlexDocType.NAILBOARD)
                {
                    // Only workdesks, workspaces, cable drawings and nailboards get a Revision
                    // row.
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Revision", "REV", props.RevisionText, PROP_TYPE.Text);
                }
                // Scale is listed only under the document that is the organizer itself, read from
                // the organizer cast to Flex2DDrawing.
                if (organizer.ID == props.ParentID)
                {
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Scale", "SCALE", ((Flex2DDrawing)organizer).ScaleText, PROP_TYPE.Text);
                }
                // node still refers to the Standard group, so this collapses it.
                node.Expanded = false;
                //units
                if (props.ParentID == _organizer.Project.ID)
                {
                    node = flexProps.Rows.InsertNode(index++, 1);
                    node.Row[0] = Singleton<LRS>.Instance["Units", "Units"];
                    node.Row[1] = node.Row[0];
                    node.Row.AllowMerging = true;
                    node.Row.UserData = null;
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Angle", "UNIT_ANGLE",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_ANGLE).Name, PROP_TYPE.SimpleText);
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Area", "UNIT_AREA",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_AREA).Name, PROP_TYPE.SimpleText);
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Currency", "UNIT_CURRENCY",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_CURRENCY).Name, PROP_TYPE.SimpleText);
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Length", "UNIT_LENGTH",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_LENGTH).Name, PROP_TYPE.SimpleText);
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Mass", "UNIT_MASS",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_MASS).Name, PROP_TYPE.SimpleText);
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Time", "UNIT_TIME",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_TIME).Name, PROP_TYPE.SimpleText);
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Weight_Length", "UNIT_LENGTH_DENSITY",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_LENGTHDENSITY).Name, PROP_TYPE.SimpleText);
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Resistance", "UNIT_RESISTANCE",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_RESISTANCE).Name, PROP_TYPE.SimpleText);
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Resistivity", "UNIT_RESISTIVITY",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_RESISTIVITY).Name, PROP_TYPE.SimpleText);
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Voltage", "UNIT_VOLTAGE",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_VOLTAGE).Name, PROP_TYPE.SimpleText);
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Current", "UNIT_CURRENT",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_CURRENT).Name, PROP_TYPE.SimpleText);
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Capacity", "UNIT_CAPACITY",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_CAPACITY).Name, PROP_TYPE.SimpleText);
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Power", "UNIT_POWER",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_POWER).Name, PROP_TYPE.SimpleText);
                    SetSubPropsItem(ref index, rootEntity, props.ParentID, "Temperature", "UNIT_TEMPERATURE",
                        _organizer.Project.Settings.Units.GetSystemUnit(UNIT_CLASS.UNIT_CLASS_TEMPERATURE).Name, PROP_TYPE.SimpleText);
                }
                // Collapses the Units group, or Standard again when no Units group was added.
                node.Expanded = false;
                //organizer has data sources
                if (organizer.ID == props.ParentID)
                {
                    node = flexProps.Rows.InsertNode(index++, 1);
                    node.Row[0] = Singleton<LRS>.Instance["DataSources", "DataSources"];
                    node.Row[1] = node.Row[0];
                    node.Row.AllowMerging = true;
                    node.Row.UserData = null;
                    // Without a storage list the DataSources group stays empty and has no
                    // All_sources node.
                    if ((organizer as Flex2DDrawing).DataSourceOffLineStorageList != null)
                    {
                        // These lists gather each field across every source so the All_sources
                        // node can join them.
                        var nameStorage = new List<String>();
                        var erpStorage = new List<String>();
                        var partStorage = new List<String>();
                        var descriptionStorage = new List<String>();
                        var sourceNameStorage = new List<String>();
                        var nameElConfigStorage = new List<String>();
                        var partNrElConfigStorage = new List<String>();
                        var descriptionElConfigStorage = new List<String>();

                        foreach (DataSourceOffLineStorage dataSourceOffLineStorage in (organizer as Flex2DDrawing).DataSourceOffLineStorageList)
                        {
                            // Each source gets its own level-2 node, and its fields carry the
                            // source's ReportedObjectID as their data-source id.
                            node = flexProps.Rows.InsertNode(index++, 2);
                            node.Row[0] = dataSourceOffLineStorage.ReportedObjectName;
                            node.Row[1] = node.Row[0];
                            node.Row.AllowMerging = true;
                            node.Row.UserData = null;

                            SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "Name", "SOURCE_NAME", dataSourceOffLineStorage.ReportedObjectName, dataSourceOffLineStorage.ReportedObjectID);
                            nameStorage.Add(dataSourceOffLineStorage.ReportedObjectName);

                            SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "ERPNr", "SOURCE_ERP", dataSourceOffLineStorage.ReportedObjectERPNumber, dataSourceOffLineStorage.ReportedObjectID);
                            erpStorage.Add(dataSourceOffLineStorage.ReportedObjectERPNumber);

                            SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "PartNr", "SOURCE_PARTNR", dataSourceOffLineStorage.ReportedObjectPartNumber, dataSourceOffLineStorage.ReportedObjectID);
                            partStorage.Add(dataSourceOffLineStorage.ReportedObjectPartNumber);

                            SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "Description", "SOURCE_DESCRIPTION", dataSourceOffLineStorage.ReportedDescription, dataSourceOffLineStorage.ReportedObjectID);
                            descriptionStorage.Add(dataSourceOffLineStorage.ReportedDescription);

                            SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "Source", "SOURCE_DOCUMENT", dataSourceOffLineStorage.ParentName, dataSourceOffLineStorage.ReportedObjectID);
                            sourceNameStorage.Add(dataSourceOffLineStorage.ParentName);

                            SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "ElConfigurationName", "SOURCE_ELCONFIG_NAME", dataSourceOffLineStorage.ElConfigName, dataSourceOffLineStorage.ReportedObjectID);
                            nameElConfigStorage.Add(dataSourceOffLineStorage.ElConfigName);

                            SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "ElConfigurationPNr", "ELCONFIG_PARTNR", dataSourceOffLineStorage.ElConfigPartNumber, dataSourceOffLineStorage.ReportedObjectID);
                            partNrElConfigStorage.Add(dataSourceOffLineStorage.ElConfigPartNumber);

                            SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "ElConfigurationPDescription", "ELCONFIG_DESCRIPTION", dataSourceOffLineStorage.ElConfigPartDesciption, dataSourceOffLineStorage.ReportedObjectID);
                            descriptionElConfigStorage.Add(dataSourceOffLineStorage.ElConfigPartDesciption);

                            node.Expanded = false;
                        }

                        //all sources

                        node = flexProps.Rows.InsertNode(index++, 2);
                        node.Row[0] = Singleton<LRS>.Instance["All_sources", "All_sources"];
                        node.Row[1] = node.Row[0];
                        node.Row.AllowMerging = true;
                        node.Row.UserData = null;

                        // Each field is joined across all sources by ComposeDataSourceItemString
                        // and tagged "DS_ALL" instead of one source's id.
                        SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "Name", "SOURCE_NAME", DHItem.ComposeDataSourceItemString(nameStorage), "DS_ALL");
                        SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "ERPNr", "SOURCE_ERP", DHItem.ComposeDataSourceItemString(erpStorage), "DS_ALL");
                        SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "PartNr", "SOURCE_PARTNR", DHItem.ComposeDataSourceItemString(partStorage), "DS_ALL");
                        SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "Description", "SOURCE_DESCRIPTION", DHItem.ComposeDataSourceItemString(descriptionStorage), "DS_ALL");
                        SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "Source", "SOURCE_DOCUMENT", DHItem.ComposeDataSourceItemString(sourceNameStorage), "DS_ALL");
                        SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "ElConfigurationName", "SOURCE_ELCONFIG_NAME", DHItem.ComposeDataSourceItemString(nameElConfigStorage), "DS_ALL");
                        SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "ElConfigurationPNr", "ELCONFIG_PARTNR", DHItem.ComposeDataSourceItemString(partNrElConfigStorage), "DS_ALL");
                        SetSubPropsLevel3(ref index, rootEntity, props.ParentID, "ElConfigurationPDescription", "ELCONFIG_DESCRIPTION", DHItem.ComposeDataSourceItemString(descriptionElConfigStorage), "DS_ALL");

                        // Collapses the All_sources node; each source node was collapsed inside
                        // the loop.
                        node.Expanded = false;
                    }
                }


                //custom properties
                node = flexProps.Rows.InsertNode(index++, 1);
                node.Row[0] = Singleton<LRS>.Instance["Custom", "Custom"];
                node.Row[1] = node.Row[0];
                node.Row.AllowMerging = true;
                node.Row.UserData = null;
                Node customRoot = node;
                // Custom properties sit directly at level 2; their names come from PropDef as they
                // are, without LRS, and column 1 shows the current string value.
                foreach (Property customProp in props.CustomProps)
                {
                    node = flexProps.Rows.InsertNode(index++, 2);
                    node.Row[0] = customProp.PropDef.Name;
                    node.Row[1] = customProp.ValueHolder.StrVal;
                    // This DHItem takes the PropDef itself, not a PropID built from a key.
                    node.Row.UserData = new DHItem(null, null, null, null, rootEntity, props.ParentID, customProp.PropDef);
                }
                //custom collapse root
                customRoot.Expanded = false;
                node = null;
            }
        }

        /// <summary>
        /// Adds one property row at level 2; a null value shows as empty, and the row's DHItem
        /// holds a PropID built from propType and key, with no unit class.
        /// </summary>
        private void SetSubPropsItem(ref int index, DHItem.DHEntityType rootEntity, String rootId,
            String name, string key, String value, PROP_TYPE propType)
        {
            Node node = flexProps.Rows.InsertNode(index++, 2);
            node.Row[0] = Singleton<LRS>.Instance[name, name];
            node.Row[1] = ((value != null) ? value : String.Empty);
            node.Row.UserData = new DHItem(null, null, null, null, rootEntity,
                rootId, new PropID(propType, key, UNIT_CLASS.UNIT_CLASS_NOTHING));
        }


        /// <summary>
        /// Adds one data-source field at level 3, always as SimpleText, and stores the data-source
        /// id that AssignProperty later copies into the selected items.
        /// </summary>
        private void SetSubPropsLevel3(ref int index, DHItem.DHEntityType rootEntity, String rootId, String name, string key, String value, string dataSourceID)
        {
            Node node = flexProps.Rows.InsertNode(index++, 3);
            node.Row[0] = Singleton<LRS>.Instance[name, name];
            node.Row[1] = ((value != null) ? value : String.Empty);
            node.Row.UserData = new DHItem(null, null, null, null, rootEntity, rootId, new PropID(PROP_TYPE.SimpleText, key,
                UNIT_CLASS.UNIT_CLASS_NOTHING), dataSourceID);
        }

        /// <summary>
        /// Manage form placement on parent form creation
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DesignMode)
            {
                // Restores the form's saved placement, keyed by the class name; skipped in the
                // designer.
                UIFormSet.LoadForm(this.GetType().Name.ToString(), this);
            }
        }

        /// <summary>
        /// Override to react to form closing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Saved before base.OnClosing raises Closing, so the placement is stored even if a
            // handler then cancels the close.
            UIFormSet.SaveForm(this.GetType().Name.ToString(), this);
            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        /// <summary>
        /// The toolbar has no anchor to the right, so its width is set by hand to follow the split
        /// container, two pixels narrower.
        /// </summary>
        private void ManageDHs_SizeChanged(object sender, System.EventArgs e)
        {
            //redisplay toolbar
            tlbDH.Width = splitDH.Width - 2;
        }

        /// <summary>
        /// Dispose form
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The references are cleared whatever the value of disposing, so the form no longer
            // holds the headers, lists or documents.
            _dhs = null;
            _occsDH = null;
            _dhBinder = null;
            _projProps = null;
            _varProps = null;
            _drawingProps = null;
            _worksProps = null;
            _organizer = null;
            // Disposes the designer-created components, such as the image list and the language
            // resource, only on an explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
