using System;
using System.Collections.Generic;
using QUADATO.Harness.AppCore.ActuatorControls._2D;
using QUADATO.Harness.AppCore.StudioCommon.TreeView;
using QUADATO.Harness.CableDrawing.Forms;
using QUADATO.Harness.Common.Actions;
using QUADATO.Harness.Core.Interfaces;
using QUADATO.Harness.Graphics.Renderables.Lib2D;
using QUADATO.Harness.ProjectCore.Occurrences;

namespace QUADATO.Harness.Drawing.Controls
{
    partial class BaseDrawingControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDrawingControl));
            this.alpBaseLC.Parent = this;
            this.acAddImage = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddSymbol = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceBOMTable = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceAccessoryListTable = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acInsertSurfaceProtectionLegendTable = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acInsertSurfaceProtectionTable = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceConnectorTable = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlacePartAccessoryTable = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceWireList = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceBundleContent = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceSpliceTable = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceDH = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceSpliceSymbol = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceTieSymbol = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceLabelSymbol = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceConnectorSymbol = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceSymbol = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceSpiderDiagram = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceBOMAnnotation = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddPrintFrame = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPrintN = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acEditLayers = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acSortOccs = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acBringFront = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acBringForward = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acSendBack = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acSendBackward = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acFlipVertical = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acFlipHorizontal = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acGoToSource = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acInsertNotesTable = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acMeasure = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acEditDH = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acExport2D = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acFitBackground = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acFitToArea = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceRaster = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddPoint = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddLine = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddPolyline = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddSpline = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddRectangle = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddGrid = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddPolygon = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddCircle3 = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddCircleR = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddEllipse3 = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddEllipseR = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddArc3 = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddArcR = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddTable = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddText = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlaceBorder = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acPlacePartSymbol = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddAnnotation = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acAddDimension = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acDrawFree = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acDrawKeypoints = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acDrawHiddenGrid = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acDrawVisibleGrid = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acDrawFreeGrid = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acInsertOuterDimension = new QUADATO.Harness.Common.Actions.Action(this.components);
            this.acDBGBoundingBox = new QUADATO.Harness.Common.Actions.Action(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alpBaseLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.langRes1)).BeginInit();
            this.SuspendLayout();
            // 
            // alpBaseLC
            // 
            this.alpBaseLC.SetAction(this.dCIProps, null);
            this.langRes1.SetLRSable(this.dCIProps, QUADATO.Harness.Common.LrsSystem.LRSOption.MandatoryTranslation);
            this.alpBaseLC.SetAction(this.dCICmd, null);
            this.langRes1.SetLRSable(this.dCICmd, QUADATO.Harness.Common.LrsSystem.LRSOption.MandatoryTranslation);
            this.alpBaseLC.SetAction(this.dciViews, null);
            this.langRes1.SetLRSable(this.dciViews, QUADATO.Harness.Common.LrsSystem.LRSOption.MandatoryTranslation);
            this.langRes1.SetLRSable(this.grphControl_x, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.langRes1.SetLRSable(this.propEditGrp1, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.langRes1.SetLRSable(this.viewsControl, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.langRes1.SetLRSable(this.dotNetBarManager1, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acHide.CParent = this.components;
            this.langRes1.SetLRSable(this.acHide, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acShow.CParent = this.components;
            this.langRes1.SetLRSable(this.acShow, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acHideAllNotMe.CParent = this.components;
            this.langRes1.SetLRSable(this.acHideAllNotMe, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acShowAllHidden.CParent = this.components;
            this.langRes1.SetLRSable(this.acShowAllHidden, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acZoomEntity.CParent = this.components;
            this.langRes1.SetLRSable(this.acZoomEntity, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acFitScene.CParent = this.components;
            this.langRes1.SetLRSable(this.acFitScene, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.langRes1.SetLRSable(this.barProperties, QUADATO.Harness.Common.LrsSystem.LRSOption.MandatoryTranslation);
            this.barProperties.SelectedDockTab = 1;
            this.acPrint.CParent = this.components;
            this.langRes1.SetLRSable(this.acPrint, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acHiddenSelectMode.CParent = this.components;
            this.langRes1.SetLRSable(this.acHiddenSelectMode, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.langRes1.SetLRSable(this._toolTipInfo, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            // 
            // alpBaseLC
            // 
            this.alpBaseLC.Actions.Add(this.acAddImage);
            this.alpBaseLC.Actions.Add(this.acAddSymbol);
            this.alpBaseLC.Actions.Add(this.acPlaceBOMTable);
            this.alpBaseLC.Actions.Add(this.acPlaceAccessoryListTable);
            this.alpBaseLC.Actions.Add(this.acInsertSurfaceProtectionLegendTable);
            this.alpBaseLC.Actions.Add(this.acInsertSurfaceProtectionTable);
            this.alpBaseLC.Actions.Add(this.acPlaceConnectorTable);
            this.alpBaseLC.Actions.Add(this.acPlacePartAccessoryTable);
            this.alpBaseLC.Actions.Add(this.acPlaceWireList);
            this.alpBaseLC.Actions.Add(this.acPlaceBundleContent);
            this.alpBaseLC.Actions.Add(this.acPlaceSpliceTable);
            this.alpBaseLC.Actions.Add(this.acPlaceDH);
            this.alpBaseLC.Actions.Add(this.acPlaceSpliceSymbol);
            this.alpBaseLC.Actions.Add(this.acPlaceTieSymbol);
            this.alpBaseLC.Actions.Add(this.acPlaceLabelSymbol);
            this.alpBaseLC.Actions.Add(this.acPlaceConnectorSymbol);
            this.alpBaseLC.Actions.Add(this.acPlaceSymbol);
            this.alpBaseLC.Actions.Add(this.acPlaceSpiderDiagram);
            this.alpBaseLC.Actions.Add(this.acPlaceBOMAnnotation);
            this.alpBaseLC.Actions.Add(this.acAddPrintFrame);
            this.alpBaseLC.Actions.Add(this.acPrintN);
            this.alpBaseLC.Actions.Add(this.acEditLayers);
            this.alpBaseLC.Actions.Add(this.acSortOccs);
            this.alpBaseLC.Actions.Add(this.acBringFront);
            this.alpBaseLC.Actions.Add(this.acBringForward);
            this.alpBaseLC.Actions.Add(this.acSendBack);
            this.alpBaseLC.Actions.Add(this.acSendBackward);
            this.alpBaseLC.Actions.Add(this.acFlipVertical);
            this.alpBaseLC.Actions.Add(this.acFlipHorizontal);
            this.alpBaseLC.Actions.Add(this.acPrintN);
            this.alpBaseLC.Actions.Add(this.acGoToSource);
            this.alpBaseLC.Actions.Add(this.acInsertNotesTable);
            this.alpBaseLC.Actions.Add(this.acMeasure);
            this.alpBaseLC.Actions.Add(this.acEditDH);
            this.alpBaseLC.Actions.Add(this.acExport2D);
            this.alpBaseLC.Actions.Add(this.acFitBackground);
            this.alpBaseLC.Actions.Add(this.acFitToArea);
            this.alpBaseLC.Actions.Add(this.acPlaceRaster);
            this.alpBaseLC.Actions.Add(this.acAddPoint);
            this.alpBaseLC.Actions.Add(this.acAddLine);
            this.alpBaseLC.Actions.Add(this.acAddPolyline);
            this.alpBaseLC.Actions.Add(this.acAddSpline);
            this.alpBaseLC.Actions.Add(this.acAddRectangle);
            this.alpBaseLC.Actions.Add(this.acAddGrid);
            this.alpBaseLC.Actions.Add(this.acAddPolygon);
            this.alpBaseLC.Actions.Add(this.acAddCircle3);
            this.alpBaseLC.Actions.Add(this.acAddCircleR);
            this.alpBaseLC.Actions.Add(this.acAddEllipse3);
            this.alpBaseLC.Actions.Add(this.acAddEllipseR);
            this.alpBaseLC.Actions.Add(this.acAddArc3);
            this.alpBaseLC.Actions.Add(this.acAddArcR);
            this.alpBaseLC.Actions.Add(this.acAddTable);
            this.alpBaseLC.Actions.Add(this.acAddText);
            this.alpBaseLC.Actions.Add(this.acPlaceBorder);
            this.alpBaseLC.Actions.Add(this.acPlacePartSymbol);
            this.alpBaseLC.Actions.Add(this.acAddAnnotation);
            this.alpBaseLC.Actions.Add(this.acAddDimension);
            this.alpBaseLC.Actions.Add(this.acDrawFree);
            this.alpBaseLC.Actions.Add(this.acDrawKeypoints);
            this.alpBaseLC.Actions.Add(this.acDrawHiddenGrid);
            this.alpBaseLC.Actions.Add(this.acDrawVisibleGrid);
            this.alpBaseLC.Actions.Add(this.acDrawFreeGrid);
            this.alpBaseLC.Actions.Add(this.acInsertOuterDimension);
            this.alpBaseLC.Actions.Add(this.acDBGBoundingBox);
            this.langRes1.ControlClass = "BaseDrawingControl";
            this.acCmdRecord.CParent = this.components;
            this.langRes1.SetLRSable(this.acCmdRecord, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acCmdPlay.CParent = this.components;
            this.langRes1.SetLRSable(this.acCmdPlay, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acCmdPlayOne.CParent = this.components;
            this.langRes1.SetLRSable(this.acCmdPlayOne, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acCmdStop.CParent = this.components;
            this.langRes1.SetLRSable(this.acCmdStop, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            // 
            // acAddImage
            // 
            this.acAddImage.CParent = this.components;
            this.acAddImage.HelpTopic = "NLB_Import_Image.htm";
            this.langRes1.SetLRSable(this.acAddImage, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddImage.MappedAction = "ImportImage_Nail";
            this.acAddImage.Name = "acAddImage";
            this.acAddImage.Text = "Add Image";
            this.acAddImage.ToolTipText = "Add Image";
            this.acAddImage.Execute += new System.EventHandler(this.acAddImage_Execute);
            // 
            // acAddSymbol
            // 
            this.acAddSymbol.CParent = this.components;
            this.acAddSymbol.HelpTopic = "NLB_Import_Symbol.htm";
            this.langRes1.SetLRSable(this.acAddSymbol, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddSymbol.MappedAction = "Import_Nail";
            this.acAddSymbol.Name = "acAddSymbol";
            this.acAddSymbol.Text = "Add Symbol";
            this.acAddSymbol.ToolTipText = "Add Symbol";
            this.acAddSymbol.Execute += new System.EventHandler(this.acAddSymbol_Execute);
            // 
            // acPlaceBOMTable
            // 
            this.acPlaceBOMTable.CParent = this.components;
            this.acPlaceBOMTable.HelpTopic = "NLB_OBJ_BOM_Table.htm";
            this.langRes1.SetLRSable(this.acPlaceBOMTable, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceBOMTable.MappedAction = "PlaceBOMTable_Nail";
            this.acPlaceBOMTable.Name = "acPlaceBOMTable";
            this.acPlaceBOMTable.Text = "Place BOM Table";
            this.acPlaceBOMTable.ToolTipText = "Place BOM Table";
            this.acPlaceBOMTable.Execute += new System.EventHandler(this.acPlaceBOMTable_Execute);
            // 
            // acPlaceAccessoryListTable
            // 
            this.acPlaceAccessoryListTable.CParent = this.components;
            this.acPlaceAccessoryListTable.HelpTopic = "NLB_OBJ_Accessory_List_Table.htm";
            this.langRes1.SetLRSable(this.acPlaceAccessoryListTable, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceAccessoryListTable.MappedAction = "PlaceAccessoryListTable_Nail";
            this.acPlaceAccessoryListTable.Name = "acPlaceAccessoryListTable";
            this.acPlaceAccessoryListTable.Text = "Place list of accessories";
            this.acPlaceAccessoryListTable.ToolTipText = "Place single line list of accessories";
            this.acPlaceAccessoryListTable.Execute += new System.EventHandler(this.acPlaceAccessoryListTable_Execute);
            // 
            // acInsertSurfaceProtectionLegendTable
            // 
            this.acInsertSurfaceProtectionLegendTable.CParent = this.components;
            this.langRes1.SetLRSable(this.acInsertSurfaceProtectionLegendTable, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acInsertSurfaceProtectionLegendTable.MappedAction = "Place_SurfProtectionLegend_Nail";
            this.acInsertSurfaceProtectionLegendTable.Name = "acInsertSurfaceProtectionLegendTable";
            this.acInsertSurfaceProtectionLegendTable.Text = "Insert SP Legend";
            this.acInsertSurfaceProtectionLegendTable.ToolTipText = "Insert SP Legend";
            this.acInsertSurfaceProtectionLegendTable.Execute += new System.EventHandler(this.acInsertSurfaceProtectionLegendTable_Execute);
            // 
            // acInsertSurfaceProtectionTable
            // 
            this.acInsertSurfaceProtectionTable.CParent = this.components;
            this.acInsertSurfaceProtectionTable.HelpTopic = "NLB_OBJ_SurfProtection_Table.htm";
            this.langRes1.SetLRSable(this.acInsertSurfaceProtectionTable, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acInsertSurfaceProtectionTable.MappedAction = "Place_SurfProtection_Nail";
            this.acInsertSurfaceProtectionTable.Name = "acInsertSurfaceProtectionTable";
            this.acInsertSurfaceProtectionTable.Text = "#Surface protection table";
            this.acInsertSurfaceProtectionTable.ToolTipText = "#Place surface protection table";
            this.acInsertSurfaceProtectionTable.Execute += new System.EventHandler(this.acInsertSurfaceProtectionTable_Execute);
            // 
            // acPlaceConnectorTable
            // 
            this.acPlaceConnectorTable.CParent = this.components;
            this.acPlaceConnectorTable.HelpTopic = "NLB_OBJ_Connector_Table.htm";
            this.langRes1.SetLRSable(this.acPlaceConnectorTable, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceConnectorTable.MappedAction = "PlaceConnTable_Nail";
            this.acPlaceConnectorTable.Name = "acPlaceConnectorTable";
            this.acPlaceConnectorTable.Text = "Place Connector Table";
            this.acPlaceConnectorTable.ToolTipText = "Place Connector Table";
            this.acPlaceConnectorTable.Execute += new System.EventHandler(this.acPlaceConnectorTable_Execute);
            // 
            // acPlacePartAccessoryTable
            // 
            this.acPlacePartAccessoryTable.CParent = this.components;
            this.acPlacePartAccessoryTable.HelpTopic = "NLB_OBJ_Part_Accessory_Table.htm";
            this.langRes1.SetLRSable(this.acPlacePartAccessoryTable, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlacePartAccessoryTable.MappedAction = "PlacePartAccessoryTable_Nail";
            this.acPlacePartAccessoryTable.Name = "acPlacePartAccessoryTable";
            this.acPlacePartAccessoryTable.Text = "Place part\'s accessory table";
            this.acPlacePartAccessoryTable.ToolTipText = "Place part\'s accessory table";
            this.acPlacePartAccessoryTable.Execute += new System.EventHandler(this.acPlacePartAccessoryTable_Execute);
            // 
            // acPlaceWireList
            // 
            this.acPlaceWireList.CParent = this.components;
            this.acPlaceWireList.HelpTopic = "NLB_OBJ_Wire_List.htm";
            this.langRes1.SetLRSable(this.acPlaceWireList, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceWireList.MappedAction = "PlaceWireTable_Nail";
            this.acPlaceWireList.Name = "acPlaceWireList";
            this.acPlaceWireList.Text = "Place Wire List";
            this.acPlaceWireList.ToolTipText = "Place Wire List";
            this.acPlaceWireList.Execute += new System.EventHandler(this.acPlaceWireList_Execute);
            // 
            // acPlaceBundleContent
            // 
            this.acPlaceBundleContent.CParent = this.components;
            this.acPlaceBundleContent.HelpTopic = "NLB_OBJ_Bundle_Cable_Table.htm";
            this.langRes1.SetLRSable(this.acPlaceBundleContent, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceBundleContent.MappedAction = "acPlaceBundleContent_Nail";
            this.acPlaceBundleContent.Name = "acPlaceBundleContent";
            this.acPlaceBundleContent.Text = "Place BundleDiameter Content";
            this.acPlaceBundleContent.ToolTipText = "Place BundleDiameter Content";
            this.acPlaceBundleContent.Execute += new System.EventHandler(this.acPlaceBundleContent_Execute);
            // 
            // acPlaceSpliceTable
            // 
            this.acPlaceSpliceTable.CParent = this.components;
            this.acPlaceSpliceTable.HelpTopic = "NLB_OBJ_Special_Component_Table.htm";
            this.langRes1.SetLRSable(this.acPlaceSpliceTable, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceSpliceTable.MappedAction = "PlaceSpecialComponentTable_Nail";
            this.acPlaceSpliceTable.Name = "acPlaceSpecialComponentTable";
            this.acPlaceSpliceTable.Text = "Place special components table";
            this.acPlaceSpliceTable.ToolTipText = "Place special components table";
            this.acPlaceSpliceTable.Execute += new System.EventHandler(this.acPlaceSpliceTable_Execute);
            // 
            // acPlaceDH
            // 
            this.acPlaceDH.CParent = this.components;
            this.acPlaceDH.HelpTopic = "NLB_OBJ_Drawing_Header.htm";
            this.langRes1.SetLRSable(this.acPlaceDH, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceDH.Name = "acPlaceDH";
            this.acPlaceDH.Text = "Place drawing header";
            this.acPlaceDH.ToolTipText = "Place drawing header";
            this.acPlaceDH.Execute += new System.EventHandler(this.acPlaceDrawingHeader_Execute);
            // 
            // acPlaceSpliceSymbol
            // 
            this.acPlaceSpliceSymbol.CParent = this.components;
            this.acPlaceSpliceSymbol.HelpTopic = "NLB_OBJ_Special_Component_Symbol.htm";
            this.langRes1.SetLRSable(this.acPlaceSpliceSymbol, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceSpliceSymbol.MappedAction = "acPlaceSpecialComponentSymbol_Nail";
            this.acPlaceSpliceSymbol.Name = "acPlaceSpecialComponentSymbol";
            this.acPlaceSpliceSymbol.Text = "SpecialComponentSymbol";
            this.acPlaceSpliceSymbol.ToolTipText = "Place special component symbol";
            this.acPlaceSpliceSymbol.Execute += new System.EventHandler(this.acPlaceSpliceSymbol_Execute);
            // 
            // acPlaceTieSymbol
            // 
            this.acPlaceTieSymbol.CParent = this.components;
            this.acPlaceTieSymbol.HelpTopic = "NLB_OBJ_Tie_Symbol.htm";
            this.langRes1.SetLRSable(this.acPlaceTieSymbol, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceTieSymbol.MappedAction = "acPlaceTieSymbol_Nail";
            this.acPlaceTieSymbol.Name = "acPlaceTieSymbol";
            this.acPlaceTieSymbol.Text = "TieSymbol";
            this.acPlaceTieSymbol.ToolTipText = "Place Tie Symbol";
            this.acPlaceTieSymbol.Execute += new System.EventHandler(this.acPlaceTieSymbol_Execute);
            // 
            // acPlaceLabelSymbol
            // 
            this.acPlaceLabelSymbol.CParent = this.components;
            this.acPlaceLabelSymbol.HelpTopic = "NLB_OBJ_Label_Symbol.htm";
            this.langRes1.SetLRSable(this.acPlaceLabelSymbol, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceLabelSymbol.MappedAction = "acPlaceLabelSymbol_Nail";
            this.acPlaceLabelSymbol.Name = "acPlaceLabelSymbol";
            this.acPlaceLabelSymbol.Text = "LabelSymbol";
            this.acPlaceLabelSymbol.ToolTipText = "Place Label Symbol";
            this.acPlaceLabelSymbol.Execute += new System.EventHandler(this.acPlaceLabelSymbol_Execute);
            // 
            // acPlaceConnectorSymbol
            // 
            this.acPlaceConnectorSymbol.CParent = this.components;
            this.acPlaceConnectorSymbol.HelpTopic = "NLB_OBJ_Connector_Symbol.htm";
            this.langRes1.SetLRSable(this.acPlaceConnectorSymbol, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceConnectorSymbol.MappedAction = "PlaceConnSmbl_Nail";
            this.acPlaceConnectorSymbol.Name = "acPlaceConnectorSymbol";
            this.acPlaceConnectorSymbol.Text = "Place Connector Symbol";
            this.acPlaceConnectorSymbol.ToolTipText = "Place Connector Symbol";
            this.acPlaceConnectorSymbol.Execute += new System.EventHandler(this.acPlaceConnectorSymbol_Execute);
            // 
            // acPlaceSymbol
            // 
            this.acPlaceSymbol.CParent = this.components;
            this.acPlaceSymbol.HelpTopic = "NLB_OBJ_Symbol.htm";
            this.langRes1.SetLRSable(this.acPlaceSymbol, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceSymbol.MappedAction = "PlaceSymbol_Nail";
            this.acPlaceSymbol.Name = "acPlaceSymbol";
            this.acPlaceSymbol.Text = "Place Symbol";
            this.acPlaceSymbol.ToolTipText = "Place Symbol";
            this.acPlaceSymbol.Execute += new System.EventHandler(this.acPlaceSymbol_Execute);
            // 
            // acPlaceSpiderDiagram
            // 
            this.acPlaceSpiderDiagram.CParent = this.components;
            this.acPlaceSpiderDiagram.HelpTopic = "NLB_OBJ_Spider_Diagram.htm";
            this.langRes1.SetLRSable(this.acPlaceSpiderDiagram, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceSpiderDiagram.MappedAction = "PlaceSpider_Nail";
            this.acPlaceSpiderDiagram.Name = "acPlaceSpiderDiagram";
            this.acPlaceSpiderDiagram.Text = "Place Spider Diagram";
            this.acPlaceSpiderDiagram.ToolTipText = "Place Spider Diagram";
            this.acPlaceSpiderDiagram.Execute += new System.EventHandler(this.acPlaceSpiderDiagram_Execute);
            // 
            // acPlaceBOMAnnotation
            // 
            this.acPlaceBOMAnnotation.CParent = this.components;
            this.acPlaceBOMAnnotation.HelpTopic = "BOMAnnotation.htm";
            this.langRes1.SetLRSable(this.acPlaceBOMAnnotation, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceBOMAnnotation.MappedAction = "acPlaceBOMAnnotation_Nail";
            this.acPlaceBOMAnnotation.Name = "acPlaceBOMAnnotation";
            this.acPlaceBOMAnnotation.Text = "BOMAnnotation";
            this.acPlaceBOMAnnotation.ToolTipText = "Place BOM annotations";
            this.acPlaceBOMAnnotation.Execute += new System.EventHandler(this.acPlaceBOMAnnotation_Execute);
            // 
            // acAddPrintFrame
            // 
            this.acAddPrintFrame.CParent = this.components;
            this.langRes1.SetLRSable(this.acAddPrintFrame, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddPrintFrame.Name = "acAddPrintFrame";
            this.acAddPrintFrame.Text = "Insert Print Frame";
            this.acAddPrintFrame.ToolTipText = "Insert Print Frame";
            this.acAddPrintFrame.Execute += new System.EventHandler(this.acAddPrintFrame_Execute);
            // 
            // acPrintN
            // 
            this.acPrintN.CParent = this.components;
            this.langRes1.SetLRSable(this.acPrintN, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPrintN.Name = "acPrintN";
            this.acPrintN.Text = "PrintN";
            this.acPrintN.ToolTipText = "PrintNTooltip";
            this.acPrintN.Execute += new System.EventHandler(this.acPrint_Execute);
            // 
            // acEditLayers
            // 
            this.acEditLayers.CParent = this.components;
            this.acEditLayers.HelpTopic = "NLB_Layers.htm";
            this.langRes1.SetLRSable(this.acEditLayers, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acEditLayers.MappedAction = "EditLayers_Nail";
            this.acEditLayers.Name = "acEditLayers";
            this.acEditLayers.Text = "Edit Layers";
            this.acEditLayers.ToolTipText = "Edit Layers";
            this.acEditLayers.Execute += new System.EventHandler(this.acEditLayers_Execute);
            // 
            // acSortOccs
            // 
            this.acSortOccs.CParent = this.components;
            this.langRes1.SetLRSable(this.acSortOccs, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acSortOccs.Name = "acSortOccs";
            this.acSortOccs.Text = "Sort Occurrences to Layers";
            this.acSortOccs.ToolTipText = "Sort Occurrences to Layers";
            this.acSortOccs.Execute += new System.EventHandler(this.acSortOccs_Execute);
            // 
            // acBringFront
            // 
            this.acBringFront.CParent = this.components;
            this.acBringFront.HelpTopic = "nlb_z-order_commands.htm";
            this.langRes1.SetLRSable(this.acBringFront, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acBringFront.MappedAction = "SendToTop_Nail";
            this.acBringFront.Name = "acBringFront";
            this.acBringFront.Text = "Bring Front";
            this.acBringFront.ToolTipText = "Bring Front";
            this.acBringFront.Execute += new System.EventHandler(this.acBringFront_Execute);
            // 
            // acBringForward
            // 
            this.acBringForward.CParent = this.components;
            this.acBringForward.HelpTopic = "nlb_z-order_commands.htm";
            this.langRes1.SetLRSable(this.acBringForward, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acBringForward.MappedAction = "SendForward_Nail";
            this.acBringForward.Name = "acBringForward";
            this.acBringForward.Text = "Bring Forward";
            this.acBringForward.ToolTipText = "Bring Forward";
            this.acBringForward.Execute += new System.EventHandler(this.acBringForward_Execute);
            // 
            // acSendBack
            // 
            this.acSendBack.CParent = this.components;
            this.acSendBack.HelpTopic = "nlb_z-order_commands.htm";
            this.langRes1.SetLRSable(this.acSendBack, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acSendBack.MappedAction = "SendToBottom_Nail";
            this.acSendBack.Name = "acSendBack";
            this.acSendBack.Text = "Send Back";
            this.acSendBack.ToolTipText = "Send Back";
            this.acSendBack.Execute += new System.EventHandler(this.acSendBack_Execute);
            // 
            // acSendBackward
            // 
            this.acSendBackward.CParent = this.components;
            this.acSendBackward.HelpTopic = "nlb_z-order_commands.htm";
            this.langRes1.SetLRSable(this.acSendBackward, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acSendBackward.MappedAction = "SendBack_Nail";
            this.acSendBackward.Name = "acSendBackward";
            this.acSendBackward.Text = "Send Backward";
            this.acSendBackward.ToolTipText = "Send Backward";
            this.acSendBackward.Execute += new System.EventHandler(this.acSendBackward_Execute);
            // 
            // acFlipVertical
            // 
            this.acFlipVertical.CParent = this.components;
            this.acFlipVertical.HelpTopic = "NLB_Flip.htm";
            this.langRes1.SetLRSable(this.acFlipVertical, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acFlipVertical.MappedAction = "acFlipVertical_Nail";
            this.acFlipVertical.Name = "acFlipVertical";
            this.acFlipVertical.Text = "FlipV";
            this.acFlipVertical.ToolTipText = "Flip vertical";
            this.acFlipVertical.Execute += new System.EventHandler(this.acFlipVertical_Execute);
            // 
            // acFlipHorizontal
            // 
            this.acFlipHorizontal.CParent = this.components;
            this.acFlipHorizontal.HelpTopic = "NLB_Flip.htm";
            this.langRes1.SetLRSable(this.acFlipHorizontal, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acFlipHorizontal.MappedAction = "acFlipHorizontal_Nail";
            this.acFlipHorizontal.Name = "acFlipHorizontal";
            this.acFlipHorizontal.Text = "FlipH";
            this.acFlipHorizontal.ToolTipText = "Flip horizontal";
            this.acFlipHorizontal.Execute += new System.EventHandler(this.acFlipHorizontal_Execute);
            // 
            // acGoToSource
            // 
            this.acGoToSource.CParent = this.components;
            this.acGoToSource.Enabled = false;
            this.langRes1.SetLRSable(this.acGoToSource, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acGoToSource.Name = "acGoToSource";
            this.acGoToSource.Text = "#GoToSource";
            this.acGoToSource.Execute += new System.EventHandler(this.acGoToSource_Execute);
            // 
            // acInsertNotesTable
            // 
            this.acInsertNotesTable.CParent = this.components;
            this.acInsertNotesTable.HelpTopic = "NLB_OBJ_DrawingNotes_Table.htm";
            this.langRes1.SetLRSable(this.acInsertNotesTable, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acInsertNotesTable.MappedAction = "Place_DrawingNotes_Nail";
            this.acInsertNotesTable.Name = "acInsertNotesTable";
            this.acInsertNotesTable.Text = "Notes table";
            this.acInsertNotesTable.ToolTipText = "Insert notes table";
            this.acInsertNotesTable.Execute += new System.EventHandler(this.acInsertNotesTable_Execute);
            // 
            // acMeasure
            // 
            this.acMeasure.CParent = this.components;
            this.acMeasure.HelpTopic = "NLB_Measure.htm";
            this.langRes1.SetLRSable(this.acMeasure, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acMeasure.MappedAction = "CreateMeasure_Nail";
            this.acMeasure.Name = "acMeasure";
            this.acMeasure.Text = "Measure";
            this.acMeasure.ToolTipText = "Measure";
            this.acMeasure.Execute += new System.EventHandler(this.acMeasure_Execute);
            // 
            // acEditDH
            // 
            this.acEditDH.CParent = this.components;
            this.langRes1.SetLRSable(this.acEditDH, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acEditDH.MappedAction = "EditDHeader_Nail";
            this.acEditDH.Name = "acEditDH";
            this.acEditDH.Text = "Edit Drawing Header";
            this.acEditDH.ToolTipText = "Edit Drawing Header";
            this.acEditDH.Execute += new System.EventHandler(this.acEditDH_Execute);
            // 
            // acExport2D
            // 
            this.acExport2D.CParent = this.components;
            this.acExport2D.HelpTopic = "NLB_Export.htm";
            this.langRes1.SetLRSable(this.acExport2D, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acExport2D.MappedAction = "Export_Nail";
            this.acExport2D.Name = "acExport2D";
            this.acExport2D.Text = "Export 2D";
            this.acExport2D.ToolTipText = "Export 2D";
            this.acExport2D.Execute += new System.EventHandler(this.acExport2D_Execute);
            // 
            // acFitBackground
            // 
            this.acFitBackground.CParent = this.components;
            this.acFitBackground.HelpTopic = "nlb_scene_control_commands.htm";
            this.langRes1.SetLRSable(this.acFitBackground, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acFitBackground.MappedAction = "ViewFitBackground_Nail";
            this.acFitBackground.Name = "acFitBackground";
            this.acFitBackground.Text = "Fit Backgrounds";
            this.acFitBackground.ToolTipText = "Fit Backgrounds";
            this.acFitBackground.Execute += new System.EventHandler(this.acFitBackground_Execute);
            // 
            // acFitToArea
            // 
            this.acFitToArea.CParent = this.components;
            this.acFitToArea.HelpTopic = "nlb_scene_control_commands.htm";
            this.langRes1.SetLRSable(this.acFitToArea, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acFitToArea.MappedAction = "ViewFitRect_Glob";
            this.acFitToArea.Name = "acFitToArea";
            this.acFitToArea.Text = "Fit to Area";
            this.acFitToArea.ToolTipText = "Fit to Area";
            this.acFitToArea.Execute += new System.EventHandler(this.acFitToArea_Execute);
            // 
            // acPlaceRaster
            // 
            this.acPlaceRaster.CParent = this.components;
            this.acPlaceRaster.HelpTopic = "NLB_OBJ_Raster.htm";
            this.langRes1.SetLRSable(this.acPlaceRaster, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceRaster.MappedAction = "PlaceRaster_Nail";
            this.acPlaceRaster.Name = "acPlaceRaster";
            this.acPlaceRaster.Text = "Place Raster";
            this.acPlaceRaster.ToolTipText = "Place Raster";
            this.acPlaceRaster.Execute += new System.EventHandler(this.acPlaceRaster_Execute);
            // 
            // acAddPoint
            // 
            this.acAddPoint.CParent = this.components;
            this.acAddPoint.HelpTopic = "nlb_free_point.htm";
            this.langRes1.SetLRSable(this.acAddPoint, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddPoint.MappedAction = "CreatePoint_Nail";
            this.acAddPoint.Name = "acAddPoint";
            this.acAddPoint.Text = "Add Point";
            this.acAddPoint.ToolTipText = "Add Point";
            this.acAddPoint.Execute += new System.EventHandler(this.acAddPoint_Execute);
            // 
            // acAddLine
            // 
            this.acAddLine.CParent = this.components;
            this.acAddLine.HelpTopic = "nlb_free_line.htm";
            this.langRes1.SetLRSable(this.acAddLine, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddLine.MappedAction = "CreateLine_Nail";
            this.acAddLine.Name = "acAddLine";
            this.acAddLine.Text = "Add Line";
            this.acAddLine.ToolTipText = "Add Line";
            this.acAddLine.Execute += new System.EventHandler(this.acAddLine_Execute);
            // 
            // acAddPolyline
            // 
            this.acAddPolyline.CParent = this.components;
            this.acAddPolyline.HelpTopic = "nlb_free_polyline.htm";
            this.langRes1.SetLRSable(this.acAddPolyline, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddPolyline.MappedAction = "CreatePolyline_Nail";
            this.acAddPolyline.Name = "acAddPolyline";
            this.acAddPolyline.Text = "Add Polyline";
            this.acAddPolyline.ToolTipText = "Add Polyline";
            this.acAddPolyline.Execute += new System.EventHandler(this.acAddPolyline_Execute);
            // 
            // acAddSpline
            // 
            this.acAddSpline.CParent = this.components;
            this.acAddSpline.HelpTopic = "nlb_free_spline.htm";
            this.langRes1.SetLRSable(this.acAddSpline, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddSpline.MappedAction = "CreateSpline_Nail";
            this.acAddSpline.Name = "acAddSpline";
            this.acAddSpline.Text = "Add Spline";
            this.acAddSpline.ToolTipText = "Add Spline";
            this.acAddSpline.Execute += new System.EventHandler(this.acAddSpline_Execute);
            // 
            // acAddRectangle
            // 
            this.acAddRectangle.CParent = this.components;
            this.acAddRectangle.HelpTopic = "nlb_free_rectangle.htm";
            this.langRes1.SetLRSable(this.acAddRectangle, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddRectangle.MappedAction = "CreateRectangle_Nail";
            this.acAddRectangle.Name = "acAddRectangle";
            this.acAddRectangle.Text = "Add Rectangle";
            this.acAddRectangle.ToolTipText = "Add Rectangle";
            this.acAddRectangle.Execute += new System.EventHandler(this.acAddRectangle_Execute);
            // 
            // acAddGrid
            // 
            this.acAddGrid.CParent = this.components;
            this.acAddGrid.HelpTopic = "nlb_free_grid.htm";
            this.langRes1.SetLRSable(this.acAddGrid, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddGrid.MappedAction = "CreateGrid_Nail";
            this.acAddGrid.Name = "acAddGrid";
            this.acAddGrid.Text = "Add Grid";
            this.acAddGrid.ToolTipText = "Add Grid";
            this.acAddGrid.Execute += new System.EventHandler(this.acAddGrid_Execute);
            // 
            // acAddPolygon
            // 
            this.acAddPolygon.CParent = this.components;
            this.acAddPolygon.HelpTopic = "nlb_free_polygon.htm";
            this.langRes1.SetLRSable(this.acAddPolygon, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddPolygon.MappedAction = "CreatePolygon_Nail";
            this.acAddPolygon.Name = "acAddPolygon";
            this.acAddPolygon.Text = "Add Polygon";
            this.acAddPolygon.ToolTipText = "Add Polygon";
            this.acAddPolygon.Execute += new System.EventHandler(this.acAddPolygon_Execute);
            // 
            // acAddCircle3
            // 
            this.acAddCircle3.CParent = this.components;
            this.acAddCircle3.HelpTopic = "nlb_free_circle3.htm";
            this.langRes1.SetLRSable(this.acAddCircle3, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddCircle3.MappedAction = "CreateCircleBy3_Nail";
            this.acAddCircle3.Name = "acAddCircle3";
            this.acAddCircle3.Text = "Add Circle 3";
            this.acAddCircle3.ToolTipText = "Add Circle 3";
            this.acAddCircle3.Execute += new System.EventHandler(this.acAddCircle3_Execute);
            // 
            // acAddCircleR
            // 
            this.acAddCircleR.CParent = this.components;
            this.acAddCircleR.HelpTopic = "nlb_free_circler.htm";
            this.langRes1.SetLRSable(this.acAddCircleR, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddCircleR.MappedAction = "CreateCircleByR_Nail";
            this.acAddCircleR.Name = "acAddCircleR";
            this.acAddCircleR.Text = "Add Circle R";
            this.acAddCircleR.ToolTipText = "Add Circle R";
            this.acAddCircleR.Execute += new System.EventHandler(this.acAddCircleR_Execute);
            // 
            // acAddEllipse3
            // 
            this.acAddEllipse3.CParent = this.components;
            this.acAddEllipse3.HelpTopic = "nlb_free_elipse3.htm";
            this.langRes1.SetLRSable(this.acAddEllipse3, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddEllipse3.MappedAction = "CreateEllipseBy3_Nail";
            this.acAddEllipse3.Name = "acAddEllipse3";
            this.acAddEllipse3.Text = "Add Ellipse 3";
            this.acAddEllipse3.ToolTipText = "Add Ellipse 3";
            this.acAddEllipse3.Execute += new System.EventHandler(this.acAddEllipse3_Execute);
            // 
            // acAddEllipseR
            // 
            this.acAddEllipseR.CParent = this.components;
            this.acAddEllipseR.HelpTopic = "nlb_free_ellipser.htm";
            this.langRes1.SetLRSable(this.acAddEllipseR, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddEllipseR.MappedAction = "CreateEllipseByR_Nail";
            this.acAddEllipseR.Name = "acAddEllipseR";
            this.acAddEllipseR.Text = "Add Ellipse R";
            this.acAddEllipseR.ToolTipText = "Add Ellipse R";
            this.acAddEllipseR.Execute += new System.EventHandler(this.acAddEllipseR_Execute);
            // 
            // acAddArc3
            // 
            this.acAddArc3.CParent = this.components;
            this.acAddArc3.HelpTopic = "nlb_free_arc3.htm";
            this.langRes1.SetLRSable(this.acAddArc3, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddArc3.MappedAction = "CreateArcBy3_Nail";
            this.acAddArc3.Name = "acAddArc3";
            this.acAddArc3.Text = "Add Arc 3";
            this.acAddArc3.ToolTipText = "Add Arc 3";
            this.acAddArc3.Execute += new System.EventHandler(this.acAddArc3_Execute);
            // 
            // acAddArcR
            // 
            this.acAddArcR.CParent = this.components;
            this.acAddArcR.HelpTopic = "nlb_free_arcr.htm";
            this.langRes1.SetLRSable(this.acAddArcR, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddArcR.MappedAction = "CreateArcByR_Nail";
            this.acAddArcR.Name = "acAddArcR";
            this.acAddArcR.Text = "Add Arc R";
            this.acAddArcR.ToolTipText = "Add Arc R";
            this.acAddArcR.Execute += new System.EventHandler(this.acAddArcR_Execute);
            // 
            // acAddTable
            // 
            this.acAddTable.CParent = this.components;
            this.acAddTable.HelpTopic = "nlb_free_table.htm";
            this.langRes1.SetLRSable(this.acAddTable, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddTable.MappedAction = "CreateTable_Nail";
            this.acAddTable.Name = "acAddTable";
            this.acAddTable.Text = "Add Table";
            this.acAddTable.ToolTipText = "Add Table";
            this.acAddTable.Execute += new System.EventHandler(this.acAddTable_Execute);
            // 
            // acAddText
            // 
            this.acAddText.CParent = this.components;
            this.acAddText.HelpTopic = "nlb_free_text.htm";
            this.langRes1.SetLRSable(this.acAddText, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddText.MappedAction = "CreateText_Nail";
            this.acAddText.Name = "acAddText";
            this.acAddText.Text = "Add Text";
            this.acAddText.ToolTipText = "Add Text";
            this.acAddText.Execute += new System.EventHandler(this.acAddText_Execute);
            // 
            // acPlaceBorder
            // 
            this.acPlaceBorder.CParent = this.components;
            this.acPlaceBorder.HelpTopic = "NLB_OBJ_Border.htm";
            this.langRes1.SetLRSable(this.acPlaceBorder, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlaceBorder.MappedAction = "PlaceBorder_Nail";
            this.acPlaceBorder.Name = "acPlaceBorder";
            this.acPlaceBorder.Text = "Place Border";
            this.acPlaceBorder.ToolTipText = "Place Border";
            this.acPlaceBorder.Execute += new System.EventHandler(this.acPlaceBorder_Execute);
            // 
            // acPlacePartSymbol
            // 
            this.acPlacePartSymbol.CParent = this.components;
            this.acPlacePartSymbol.HelpTopic = "NLB_OBJ_Part_Symbol.htm";
            this.langRes1.SetLRSable(this.acPlacePartSymbol, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acPlacePartSymbol.MappedAction = "PlacePartSmbl_Nail";
            this.acPlacePartSymbol.Name = "acPlacePartSymbol";
            this.acPlacePartSymbol.Text = "PartSymbol";
            this.acPlacePartSymbol.ToolTipText = "Place symbol of part";
            this.acPlacePartSymbol.Execute += new System.EventHandler(this.acPlacePartSymbol_Execute);
            // 
            // acAddAnnotation
            // 
            this.acAddAnnotation.CParent = this.components;
            this.acAddAnnotation.HelpTopic = "nlb_free_annotation.htm";
            this.langRes1.SetLRSable(this.acAddAnnotation, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddAnnotation.MappedAction = "CreateAnnotation_Nail";
            this.acAddAnnotation.Name = "acAddAnnotation";
            this.acAddAnnotation.Text = "Add Annotation";
            this.acAddAnnotation.ToolTipText = "Add Annotation";
            this.acAddAnnotation.Execute += new System.EventHandler(this.acAddAnnotation_Execute);
            // 
            // acAddDimension
            // 
            this.acAddDimension.CParent = this.components;
            this.acAddDimension.HelpTopic = "nlb_free_dimension.htm";
            this.langRes1.SetLRSable(this.acAddDimension, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acAddDimension.MappedAction = "CreateDimension_Nail";
            this.acAddDimension.Name = "acAddDimension";
            this.acAddDimension.Text = "Add Dimension";
            this.acAddDimension.ToolTipText = "Add Dimension";
            this.acAddDimension.Execute += new System.EventHandler(this.acAddDimension_Execute);
            // 
            // acDrawFree
            // 
            this.acDrawFree.CParent = this.components;
            this.acDrawFree.HelpTopic = "nlb_drawing_options.htm";
            this.langRes1.SetLRSable(this.acDrawFree, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acDrawFree.MappedAction = "SelectHelperFreepoint_Nail";
            this.acDrawFree.Name = "acDrawFree";
            this.acDrawFree.Text = "Free Drawing";
            this.acDrawFree.ToolTipText = "Free Drawing";
            this.acDrawFree.Execute += new System.EventHandler(this.acDrawFree_Execute);
            // 
            // acDrawKeypoints
            // 
            this.acDrawKeypoints.CParent = this.components;
            this.acDrawKeypoints.HelpTopic = "nlb_drawing_options.htm";
            this.langRes1.SetLRSable(this.acDrawKeypoints, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acDrawKeypoints.MappedAction = "SelectHelperKeypoint_Nail";
            this.acDrawKeypoints.Name = "acDrawKeypoints";
            this.acDrawKeypoints.Text = "Keypoints";
            this.acDrawKeypoints.ToolTipText = "Keypoints";
            this.acDrawKeypoints.Execute += new System.EventHandler(this.acDrawKeypoints_Execute);
            // 
            // acDrawHiddenGrid
            // 
            this.acDrawHiddenGrid.CParent = this.components;
            this.acDrawHiddenGrid.HelpTopic = "nlb_drawing_options.htm";
            this.langRes1.SetLRSable(this.acDrawHiddenGrid, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acDrawHiddenGrid.MappedAction = "SelectHelperGridHidden_Nail";
            this.acDrawHiddenGrid.Name = "acDrawHiddenGrid";
            this.acDrawHiddenGrid.Text = "Hidden Grid";
            this.acDrawHiddenGrid.ToolTipText = "Hidden Grid";
            this.acDrawHiddenGrid.Execute += new System.EventHandler(this.acDrawHiddenGrid_Execute);
            // 
            // acDrawVisibleGrid
            // 
            this.acDrawVisibleGrid.CParent = this.components;
            this.acDrawVisibleGrid.HelpTopic = "nlb_drawing_options.htm";
            this.langRes1.SetLRSable(this.acDrawVisibleGrid, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acDrawVisibleGrid.MappedAction = "SelectHelperGridVisible_Nail";
            this.acDrawVisibleGrid.Name = "acDrawVisibleGrid";
            this.acDrawVisibleGrid.Text = "Visible Grid";
            this.acDrawVisibleGrid.ToolTipText = "Visible Grid";
            this.acDrawVisibleGrid.Execute += new System.EventHandler(this.acDrawVisibleGrid_Execute);
            // 
            // acDrawFreeGrid
            // 
            this.acDrawFreeGrid.CParent = this.components;
            this.acDrawFreeGrid.HelpTopic = "nlb_drawing_options.htm";
            this.langRes1.SetLRSable(this.acDrawFreeGrid, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acDrawFreeGrid.MappedAction = "SelectHelperGridFree_Nail";
            this.acDrawFreeGrid.Name = "acDrawFreeGrid";
            this.acDrawFreeGrid.Text = "Free Grid";
            this.acDrawFreeGrid.ToolTipText = "Free Grid";
            this.acDrawFreeGrid.Execute += new System.EventHandler(this.acDrawFreeGrid_Execute);
            // 
            // acInsertOuterDimension
            // 
            this.acInsertOuterDimension.CParent = this.components;
            this.acInsertOuterDimension.HelpTopic = "NLB_OBJ_Outer_Dimension.htm";
            this.langRes1.SetLRSable(this.acInsertOuterDimension, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.acInsertOuterDimension.MappedAction = "InsertOuterDim_Nail";
            this.acInsertOuterDimension.Name = "acInsertOuterDimension";
            this.acInsertOuterDimension.Text = "Insert Outer Dimension";
            this.acInsertOuterDimension.ToolTipText = "Insert Outer Dimension";
            this.acInsertOuterDimension.Execute += new System.EventHandler(this.acInsertOuterDimension_Execute);
            // 
            // acDBGBoundingBox
            // 
            this.acDBGBoundingBox.CParent = this.components;
            this.langRes1.SetLRSable(this.acDBGBoundingBox, QUADATO.Harness.Common.LrsSystem.LRSOption.None);
            this.acDBGBoundingBox.Name = "acDBGBoundingBox";
            this.acDBGBoundingBox.Text = "BoundingBox";
            this.acDBGBoundingBox.ToolTipText = "Show/hide axis aligned bounding box for selected objects (uses red fill) ";
            this.acDBGBoundingBox.Execute += new System.EventHandler(this.acDBGBoundingBox_Execute);
            // 
            // BaseDrawingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.langRes1.SetLRSable(this, QUADATO.Harness.Common.LrsSystem.LRSOption.Never);
            this.Name = "BaseDrawingControl";
            ((System.ComponentModel.ISupportInitialize)(this.barProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alpBaseLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.langRes1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private QUADATO.Harness.Common.Actions.Action acAddImage;
        private QUADATO.Harness.Common.Actions.Action acAddSymbol;
        private QUADATO.Harness.Common.Actions.Action acPlaceBOMTable;
        private QUADATO.Harness.Common.Actions.Action acPlaceAccessoryListTable;
        private QUADATO.Harness.Common.Actions.Action acInsertSurfaceProtectionLegendTable;
        private QUADATO.Harness.Common.Actions.Action acInsertSurfaceProtectionTable;
        private QUADATO.Harness.Common.Actions.Action acPlaceConnectorTable;
        private QUADATO.Harness.Common.Actions.Action acPlacePartAccessoryTable;
        private QUADATO.Harness.Common.Actions.Action acPlaceWireList;
        private QUADATO.Harness.Common.Actions.Action acPlaceBundleContent;
        private QUADATO.Harness.Common.Actions.Action acPlaceSpliceTable;
        private QUADATO.Harness.Common.Actions.Action acPlaceSpliceSymbol;
        private QUADATO.Harness.Common.Actions.Action acPlaceTieSymbol;
        private QUADATO.Harness.Common.Actions.Action acPlaceLabelSymbol;
        private QUADATO.Harness.Common.Actions.Action acPlaceConnectorSymbol;
        private QUADATO.Harness.Common.Actions.Action acAddPrintFrame;
        private QUADATO.Harness.Common.Actions.Action acPrintN;
        private QUADATO.Harness.Common.Actions.Action acMeasure;
        private QUADATO.Harness.Common.Actions.Action acPlaceSpiderDiagram;
        private QUADATO.Harness.Common.Actions.Action acPlaceBOMAnnotation;
        private QUADATO.Harness.Common.Actions.Action acEditLayers;
        private QUADATO.Harness.Common.Actions.Action acSortOccs;
        private QUADATO.Harness.Common.Actions.Action acBringFront;
        private QUADATO.Harness.Common.Actions.Action acBringForward;
        private QUADATO.Harness.Common.Actions.Action acSendBack;
        private QUADATO.Harness.Common.Actions.Action acSendBackward;
        private QUADATO.Harness.Common.Actions.Action acFlipVertical;
        private QUADATO.Harness.Common.Actions.Action acFlipHorizontal;
        private QUADATO.Harness.Common.Actions.Action acGoToSource;
        private QUADATO.Harness.Common.Actions.Action acInsertNotesTable;
        private QUADATO.Harness.Common.Actions.Action acExport2D;
        private QUADATO.Harness.Common.Actions.Action acPlaceDH;
        private QUADATO.Harness.Common.Actions.Action acPlaceSymbol;
        private QUADATO.Harness.Common.Actions.Action acEditDH;
        private QUADATO.Harness.Common.Actions.Action acFitBackground;
        private QUADATO.Harness.Common.Actions.Action acFitToArea;
        private QUADATO.Harness.Common.Actions.Action acPlaceRaster;
        private QUADATO.Harness.Common.Actions.Action acAddPoint;
        private QUADATO.Harness.Common.Actions.Action acAddLine;
        private QUADATO.Harness.Common.Actions.Action acAddPolyline;
        private QUADATO.Harness.Common.Actions.Action acAddSpline;
        private QUADATO.Harness.Common.Actions.Action acAddRectangle;
        private QUADATO.Harness.Common.Actions.Action acAddGrid;
        private QUADATO.Harness.Common.Actions.Action acAddPolygon;
        private QUADATO.Harness.Common.Actions.Action acAddCircle3;
        private QUADATO.Harness.Common.Actions.Action acAddCircleR;
        private QUADATO.Harness.Common.Actions.Action acAddEllipse3;
        private QUADATO.Harness.Common.Actions.Action acAddEllipseR;
        private QUADATO.Harness.Common.Actions.Action acAddArc3;
        private QUADATO.Harness.Common.Actions.Action acAddArcR;
        private QUADATO.Harness.Common.Actions.Action acAddTable;
        private QUADATO.Harness.Common.Actions.Action acAddText;
        private QUADATO.Harness.Common.Actions.Action acPlaceBorder;
        private QUADATO.Harness.Common.Actions.Action acInsertOuterDimension;
        private QUADATO.Harness.Common.Actions.Action acPlacePartSymbol;
        private QUADATO.Harness.Common.Actions.Action acAddAnnotation;
        private QUADATO.Harness.Common.Actions.Action acAddDimension;
        private QUADATO.Harness.Common.Actions.Action acDrawFree;
        private QUADATO.Harness.Common.Actions.Action acDrawKeypoints;
        private QUADATO.Harness.Common.Actions.Action acDrawHiddenGrid;
        private QUADATO.Harness.Common.Actions.Action acDrawVisibleGrid;
        private QUADATO.Harness.Common.Actions.Action acDrawFreeGrid;
        private QUADATO.Harness.Common.Actions.Action acDBGBoundingBox;

        #region Factory
        public class DrawingUserControlFactory : UserControlFactory_Studio
        {
            public DrawingUserControlFactory(Func<BaseOccurrence, int> imageIndexSelector, EntityTreeViewEx treeView) : base(imageIndexSelector, treeView){}

            public override IFlexDynamicControl CreateUIControl(QUADATO.Harness.Core.UIFactory.UIObject requestedType, params object[] ctorParams)
            {
                if (requestedType == QUADATO.Harness.Core.UIFactory.UIObject.INSERT_TABLE_FORM)
                    return new InsertTableForm((List<TableConfiguration>)ctorParams[0]);

                return base.CreateUIControl(requestedType, ctorParams);
            }
        }
        #endregion

    }
}
