/*
 * Hosts the editing of a 2D drawing document: each designer action is wired to a handler that
 * builds a drawing command and runs it through RunCommand or _commandInvoker, usually together
 * with the action control registered for it in CreateExposedActionList. GetSideBarItems builds the
 * navigators, and their change events set Modified. ValidateContent later copies the navigator
 * values back into Drawing. Tree view icons come from a three-stage lookup in GetTreeviewImgIndex.
 * Action enable states follow selection changes and occurrence add/remove events, which are
 * registered only while the control is active. OnCI_AttachControls must run before anything that
 * casts Drawing.CurrentView, because it is where that view is assigned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using QUADATO.Harness.Actuator.Commands.CableDrawing;
using QUADATO.Harness.Actuator.Commands.Common2D;
using QUADATO.Harness.Actuator.Commands.Nailboard;
using QUADATO.Harness.AppCore.ActuatorControls;
using QUADATO.Harness.AppCore.Controls;
using QUADATO.Harness.AppCore.Navigators;
using QUADATO.Harness.AppCore.Shared;
using QUADATO.Harness.AppCore.StudioCommon.TreeView;
using QUADATO.Harness.AppCore.UIProvider;
using QUADATO.Harness.CableDrawing.Forms;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.Events;
using QUADATO.Harness.Common.Extensions;
using QUADATO.Harness.Common.IoC;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.Core;
using QUADATO.Harness.Core.Commands.Events;
using QUADATO.Harness.Core.Common;
using QUADATO.Harness.Core.Controls;
using QUADATO.Harness.Core.Events;
using QUADATO.Harness.Core.Graphicals;
using QUADATO.Harness.Core.Interfaces;
using QUADATO.Harness.Core.Lampy;
using QUADATO.Harness.Core.LibEntities.Enums;
using QUADATO.Harness.Core.Settings;
using QUADATO.Harness.Core.UIFactory;
using QUADATO.Harness.Drawing.Commands;
using QUADATO.Harness.Graphics.GraphicsControls;
using QUADATO.Harness.Graphics.Hoops.NonIncludes;
using QUADATO.Harness.Graphics.NonInclude;
using QUADATO.Harness.Graphics.Renderables.Common;
using QUADATO.Harness.Graphics.Renderables.Lib2D;
using QUADATO.Harness.MathLib;
using QUADATO.Harness.MathLib.Geometries;
using QUADATO.Harness.MathLib.Styling;
using QUADATO.Harness.Nailboard.Commands;
using QUADATO.Harness.Primitives.ActionControls;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences;
using QUADATO.Harness.ProjectCore.Occurrences.CableDrawing;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;
using Action = QUADATO.Harness.Common.Actions.Action;

namespace QUADATO.Harness.Drawing.Controls
{
    public partial class BaseDrawingControl : BaseStudioControl
    {
        /// <summary>
        /// Navigators created by GetSideBarItems; they stay null until it runs, which is why
        /// BeforeDestroy and Dispose test them before use.
        /// </summary>
        protected NvgGeneralInfoDrawing _nvgGenInfo;
        protected NvgProperties _nvgProps;
        protected NvgLayers _nvgLayers;
        protected NvgTreeView _nvgTreeView;

        #region Fields

        // SideBar item unique IDs
        protected const string SideNavGeneralInfo = "General_Info";
        /// <summary>
        /// Unique IDs for the side bar items built in GetSideBarItems; the tree view item uses
        /// DocumentSideBarId instead of a constant here.
        /// </summary>
        protected const string SideNavProperties = "Props";
        protected const string SideNavLayers = "Layers";
        protected const string SideNavGlobalSearch = "Global_Search";

        /// <summary>
        /// Captions are looked up in the LRS singleton once, when the instance is constructed, so a
        /// later language switch does not change them on an existing control.
        /// </summary>
        protected string _treeViewLabel = Singleton<LRS>.Instance["Studio", "nvgTreeview", "nvgTreeview"];
        protected string _layersLabel = Singleton<LRS>.Instance["Studio", "nvgLayers", "nvgLayers"];
        protected string _globalsearchingLabel = Singleton<LRS>.Instance["Studio", "nvgGlobalSearch", "nvgGlobalSearch"];

        /// <summary>
        /// Read-only captions for the general info and properties side bar items.
        /// </summary>
        protected  readonly string GeneralInfoLabel = Singleton<LRS>.Instance["Studio", "nvgGeneralInfo", "nvgGeneralInfo"];
        protected  readonly string PropertiesLabel = Singleton<LRS>.Instance["Studio", "nvgProperties", "nvgProperties"];


        /// <summary>
        /// Rectangles currently added to the graphics control by acDBGBoundingBox_Execute; each
        /// execution removes and disposes the previous set before drawing new ones.
        /// </summary>
        private readonly List<IRenderable> _boundingBoxVisualizers = new List<IRenderable>();
        
        /// <summary>
        /// Fallback icon index; IsTreeviewImgValid rejects it, so when a lookup stage returns it,
        /// GetTreeviewImgIndex moves on to the next stage.
        /// </summary>
        protected const int TreeviewExclamationIndex = 204;
        #endregion

        /// <summary>
        /// Picks an icon from the runtime type and state of the occurrence, testing in a fixed
        /// order where the first match returns. Types not matched here give the fallback index,
        /// which sends GetTreeviewImgIndex on to the type-based lookup.
        /// </summary>
        protected static int GetImageIndexByOccurrence(BaseOccurrence occurrence)
        {
            // A super pin of this kind always gets the flat pin icon, without the flat test that
            // OccNPin uses below.
            if (occurrence is OccCPin && ((OccCPin)occurrence).IsSuperPin)
                return 246; // IconIndex.N2D_PIN_INEL_FLAT;

            if (occurrence is OccCNode)
            {
                OccCNode node = (OccCNode)occurrence;
                // A node that is detached from an organizer or has no control path returns the
                // fallback, so the caller falls through to the icon for its TreeViewType.
                if (node.ParentOrganizer == null || node.ControlPath == null)
                    return TreeviewExclamationIndex; // IconIndex.Exclamation
                
                // Each control path kind has two icons, one for end nodes and one for any other
                // node; for example an insulator path gives 208 for an end node and 207 otherwise.
                bool term = node.TreeViewType == OCC_TYPE.DWG_OCC_V_NODE_END;
                OccCControlPath path = node.ControlPath;

                // Shield and cable shield wire paths share one pair of icons; path kinds not
                // listed get 214 for end nodes and 213 otherwise.
                switch (path)
                {
                    case OccCInsulator _:
                        return term ? 208 : 207;
                    case OccCShield _:
                    case OccCCableShieldWire _:
                        return term ? 210 : 209;
                    case OccCTwist _:
                        return term ? 212 : 211;
                    default:
                        return term ? 214 : 213;
                }
            }

            // Only super pins are handled here; a non-super OccNPin does not return and continues
            // to the checks that follow.
            if (occurrence is OccNPin pin)
            {
                // IconIndex.N2D_PIN
                if (pin.IsSuperPin && pin.IsFlatPin)
                    return 246; // IconIndex.N2D_PIN_INEL_FLAT;
                    
                if (pin.IsSuperPin)
                    return 245; // IconIndex.N2D_PIN_INEL;
            }

            // Start and end nodes get shield icons only when at least one parent is a cable fork
            // shield; otherwise they continue to the later checks.
            if (occurrence is OccNNodeStart && occurrence.Parents.Any(parent => parent is OccNCableForkShield))
                return 247; // IconIndex.N2D_SHIELD_START;

            if (occurrence is OccNNodeEnd && occurrence.Parents.Any(parent => parent is OccNCableForkShield))
                return 248; // IconIndex.N2D_SHIELD_END;

            // Connectable objects are mapped by their connectable type; BARREL and any unlisted
            // type share index 153.
            if (occurrence is IConnectableOccurrence2D)
            {
                switch (((IConnectableOccurrence2D)occurrence).ConnectableObjectType)
                {
                    case ConnectableObject2DType.GEE_STUD:
                        return 238; // IconIndex.N_NAILBOARD_GEE
                    case ConnectableObject2DType.ROBIN:
                        return 239; // IconIndex.N_NAILBOARD_ROBIN
                    case ConnectableObject2DType.BARREL:
                        return 153; // IconIndex.N2D_NAIL
                    case ConnectableObject2DType.ARROW:
                        return 221; // IconIndex.N2D_ARROW
                    case ConnectableObject2DType.INNER_OUTER_PRONG:
                        return 220; // IconIndex.N2D_INNER_OUTER_PRONG
                    case ConnectableObject2DType.CUSHION:
                        return 225; // IconIndex.N2D_CUSHION
                    case ConnectableObject2DType.F_ROBIN:
                        return 252; // IconIndex.N_NAILBOARD_F_ROBIN
                    case ConnectableObject2DType.D_ROBIN:
                        return 254; // IconIndex.N_NAILBOARD_D_ROBIN
                    case ConnectableObject2DType.BALL:
                        return 256; // IconIndex.N_NAILBOARD_BALL
                    default:
                        return 153; // IconIndex.N2D_NAIL
                }
            }

            // Wire terminals use a fixed index of 2.
            if (occurrence is OccCWireTerminal)
                return 2;

            // Accessories supply their own icon index; that value is still checked by
            // IsTreeviewImgValid in the caller.
            return occurrence is IDrawing2DAccessory accessory ? accessory.IconIndex :
                TreeviewExclamationIndex; // IconIndex.Exclamation;
        }

        /// <summary>
        /// Icon lookup for rapid prototype occurrences, switched on occ.Type rather than
        /// TreeViewType; GetTreeviewImgIndex calls it only when RapidPrototype is set, and a null
        /// occurrence returns the fallback.
        /// </summary>
        protected static int GetTreeviewImgIndexForRapidPart(BaseOccurrence occ)
        {
            if (occ == null)
                return TreeviewExclamationIndex; // IconIndex.Exclamation;

            // Checks the precondition that the occurrence is a rapid prototype.
            RedPillMod.Assert(occ.RapidPrototype, "dev.alpha", "GetTreeviewImgIndexForRapidPart: Occurrence is not Rapid !", true, false, false);

		    // Component and view variants of the same kind share one index, so the OCC_ and
		    // DWG_OCC_V_ cases stay paired.
		    switch (occ.Type)
		    {
                case OCC_TYPE.OCC_MECH_COMPONENT:
                case OCC_TYPE.OCC_MECH_ARTICLE_PART:
                case OCC_TYPE.DWG_OCC_V_MECH:
                    return 190;
                case OCC_TYPE.OCC_ACCESSORY:
                case OCC_TYPE.DWG_OCC_V_ACCESSORY:
                    return 191;
                case OCC_TYPE.OCC_MECH_CABLE:
                case OCC_TYPE.DWG_OCC_V_MECH_CABLE:
                    return 192;
                case OCC_TYPE.OCC_TERM_COMPONENT:
                case OCC_TYPE.DWG_OCC_V_TERM:
                    // Terminal components that are not connectable, or whose connectable type is
                    // not listed, get 189, the same index as ARROW.
                    IConnectableOccurrence2D iTermO = occ as IConnectableOccurrence2D;
                    if (iTermO != null)
                        switch (iTermO.ConnectableObjectType)
                        {
                            case ConnectableObject2DType.ARROW:
                                return 189;
                            case ConnectableObject2DType.BARREL:
                                return 201;
                            case ConnectableObject2DType.INNER_OUTER_PRONG:
                                return 203;
                            case ConnectableObject2DType.F_ROBIN:
                                return 253;
                            case ConnectableObject2DType.D_ROBIN:
                                return 255;
                            case ConnectableObject2DType.BALL:
                                return 257;
                        }
                    return 189;
                    
                case OCC_TYPE.OCC_WIRE:
                case OCC_TYPE.DWG_OCC_V_MEC_WIRE:
                case OCC_TYPE.DWG_OCC_V_ARTICLE_WIRE:
                    return 193;
                    
                case OCC_TYPE.OCC_AREA_MECH_INSLATION:
                case OCC_TYPE.DWG_OCC_V_MECH_INSULATION:
                    return 240;

                case OCC_TYPE.OCC_N_LABEL_SYMBOL:
                case OCC_TYPE.DWG_OCC_V_LABEL_SYMBOL:
                    return 241;
                case OCC_TYPE.OCC_N_TIE_SYMBOL:
                case OCC_TYPE.DWG_OCC_V_TIE_SYMBOL:
                    return 242;
                case OCC_TYPE.OCC_N_SPLICE_SYMBOL:
                case OCC_TYPE.DWG_OCC_V_SPLICE_SYMBOL:
                    return 243;
                // Matches the index that GetTreeviewImgIndexByType gives for the same type.
                case OCC_TYPE.OCC_CONNECTOR_SYMBOL2D:
                    return 170;
            }
		
            // Unlisted types return the fallback, which lets GetTreeviewImgIndex continue with the
            // occurrence-based lookup.
            return TreeviewExclamationIndex; // IconIndex.Exclamation;
        }

        /// <summary>
        /// Last stage of the icon lookup, keyed only by occurrence type. Most model types and their
        /// drawing view counterparts share an index. Unknown types are reported through FailByPET
        /// and still return the fallback index, so the tree always gets some value.
        /// </summary>
        public static int GetTreeviewImgIndexByType(OCC_TYPE occType)
        {
            switch (occType)
            {
                case OCC_TYPE.OCC_BOM_POSITION:
                    return 142; // IconIndex.A_BOM_ROW;
                case OCC_TYPE.DWG_OCC_BUNDLE_CONTENT:
                    return 205; // IconIndex.D_BUNDLE_CONTENT;
                case OCC_TYPE.OCC_CABLE:
                    return 119; // IconIndex.A_CABLE;
                case OCC_TYPE.OCC_WH:
                    return 120; // IconIndex.A_HARNESS;
                case OCC_TYPE.OCC_EE_BUNDLE:
                    return 121; // IconIndex.A_EE_BUNDLE;
                case OCC_TYPE.OCC_EE_TYPE:
                    return 122; // IconIndex.A_EE_TYPE;
                case OCC_TYPE.OCC_EE_WIRE:
                    return 123; // IconIndex.A_EE_WIRE;
                case OCC_TYPE.OCC_BUNDLE:
                    return 124; // A_BUNDLE;
                case OCC_TYPE.OCC_INSULATOR:
                    return 125; // IconIndex.A_INSULATOR;
                case OCC_TYPE.OCC_MECH_ARTICLE:
                    return 126; // A_MECH_ARTICLE;
                case OCC_TYPE.OCC_TWIST:
                    return 127; // IconIndex.A_TWIST;
                case OCC_TYPE.OCC_COMPONENT:
                    return 128; // IconIndex.A_COMPONENT;
                case OCC_TYPE.OCC_FIXING_TOOL:
                    return 129; // IconIndex.A_FIXING_TOOL;
                case OCC_TYPE.OCC_PART_LIST:
                    return 130; // IconIndex.A_PART_LIST;
                case OCC_TYPE.OCC_W_DRAWING:
                    return 131; // IconIndex.A_WIRE_DRAWING;
                case OCC_TYPE.OCC_MECH_CUSTOM_GROUP:
                    return 186; // N2D_INSERT_MECH_DRAWING
                case OCC_TYPE.OCC_ACCESSORY_LIST:
                    return 162; // IconIndex.A_SHIELD;
                case OCC_TYPE.OCC_SPIDER:
                    return 132; // IconIndex.A_SPIDER;
                case OCC_TYPE.OCC_PRINT_FRAME:
                    return 152;
                case OCC_TYPE.OCC_PART:
                case OCC_TYPE.DWG_OCC_V_PART:
                    return 144; // IconIndex.A_PART;
                case OCC_TYPE.OCC_CC_CABLE_DATA:
                case OCC_TYPE.DWG_OCC_CC_CABLE_DATA:
                    return 251;// IconIndex.A_CABLE_DATA;
                case OCC_TYPE.OCC_LINE:
                case OCC_TYPE.DWG_OCC_LINE:
                    return 178;
                case OCC_TYPE.OCC_POLYLINE:
                case OCC_TYPE.DWG_OCC_POLYLINE:
                    return 179;
                case OCC_TYPE.OCC_ARC:
                case OCC_TYPE.DWG_OCC_ARC:
                    return 180;
                case OCC_TYPE.OCC_CIRCLE:
                case OCC_TYPE.DWG_OCC_CIRCLE:
                    return 181;
                case OCC_TYPE.OCC_RING_SEGMENT:
                case OCC_TYPE.DWG_OCC_RING_SEGMENT:
                    return 182;
                case OCC_TYPE.OCC_SPLINE:
                case OCC_TYPE.OCC_PARABOLA_SEGMENT:
                case OCC_TYPE.OCC_N_SPLINE:
                case OCC_TYPE.DWG_OCC_PARABOLA_SEGMENT:
                case OCC_TYPE.DWG_OCC_SPLINE:
                    return 183;
                case OCC_TYPE.DWG_OCC_POLYGON:
                    return 196; // IconIndex.D_POLYGON;
                case OCC_TYPE.DWG_OCC_POINT:
                    return 195; // IconIndex.D_POINT;
                case OCC_TYPE.OCC_MECH_COMPONENT:
                case OCC_TYPE.OCC_MECH_ARTICLE_PART:
                case OCC_TYPE.DWG_OCC_V_MECH:
                    return 146;
                case OCC_TYPE.OCC_CONNECTOR_SYMBOL:
                case OCC_TYPE.OCC_CONNECTOR_SYMBOL2D:
                    return 170;
                case OCC_TYPE.OCC_SPLICE_SYMBOL:
                case OCC_TYPE.OCC_SPLICE_SYMBOL2D:
                    return 171;
                case OCC_TYPE.OCC_PART_SYMBOL:
                case OCC_TYPE.OCC_PART_SYMBOL2D:
                    return 172;
                case OCC_TYPE.OCC_ACCESSORY:
                    return 185;
                case OCC_TYPE.OCC_MECH_CABLE:
                case OCC_TYPE.DWG_OCC_V_MECH_CABLE:
                    return 148;
                case OCC_TYPE.DWG_OCC_BOM_TABLE:
                    return 161; // IconIndex.A_BOM_TABLE;
                case OCC_TYPE.OCC_W_HARNESS:
                    return 151; // IconIndex.A_WIRE_TERMINAL;
                case OCC_TYPE.DWG_OCC_V_HARNESS:
                    return 151;
                case OCC_TYPE.OCC_INEL_SPECIAL_COMP_LABEL:
                    return 174; // IconIndex.A_INEL_SPECIAL_COMP_LABEL;
                case OCC_TYPE.DWG_OCC_V_INEL_SPECIAL_COMP_LABEL:
                    return 174;
                case OCC_TYPE.OCC_INEL_SPECIAL_COMP_TIE:
                case OCC_TYPE.DWG_OCC_V_INEL_SPECIAL_COMP_TIE:
                    return 175; // IconIndex.A_INEL_SPECIAL_COMP_TIE;
                case OCC_TYPE.OCC_CUSTOM_PART_OCC:
                case OCC_TYPE.DWG_OCC_CUSTOM_PART_OCC:
                    return 224;// IconIndex.A_CUSTOM_PART_OCC;
                case OCC_TYPE.OCC_N_CONNECTOR:
                case OCC_TYPE.OCC_CONNECTOR_2D:
                case OCC_TYPE.DWG_OCC_V_CONNECTOR:
                    return 155;
                case OCC_TYPE.OCC_N_BUNDLE_TABLE:
                    return 168;
                case OCC_TYPE.OCC_N_SPLICE:
                case OCC_TYPE.OCC_SPLICE_2D:
                case OCC_TYPE.DWG_OCC_V_SPLICE:
                    return 156;
                case OCC_TYPE.OCC_N_SPLICE_TABLE:
                    return 169;
                case OCC_TYPE.OCC_TERM_COMPONENT:
                case OCC_TYPE.DWG_OCC_V_TERM: 
                    return 153;
                case OCC_TYPE.OCC_N_CLIP:
                case OCC_TYPE.DWG_OCC_V_CLIP:
                    return 157;
                case OCC_TYPE.OCC_N_BORDER:
                    return 158;
                case OCC_TYPE.OCC_N_SURF_PROTECTION:
                case OCC_TYPE.DWG_OCC_V_SURF_PROTECTION:
                    return 216;
                case OCC_TYPE.OCC_WIRE:
                case OCC_TYPE.DWG_OCC_V_MEC_WIRE:
                case OCC_TYPE.DWG_OCC_V_ARTICLE_WIRE:
                    return 154;
                case OCC_TYPE.OCC_N_WIRE_TABLE:
                    return 167;
                case OCC_TYPE.OCC_W_MEC_WIRE:
                    return 160; // IconIndex.A_WIRE
                case OCC_TYPE.OCC_N_DRAWING_HEADER:
                    return 159;
                case OCC_TYPE.OCC_N_CONNECTOR_TABLE:
                    return 166;
                case OCC_TYPE.OCC_MECH_ARTICLE_ACCESSORY:
                    return 176; // IconIndex.A_ART_ACCESSORY;
                case OCC_TYPE.OCC_INEL_SPECIAL_COMP_SPLICE:
                    return 177;
                case OCC_TYPE.DWG_OCC_GRID:
                    return 184;
                case OCC_TYPE.DWG_OCC_RASTER:
                    return 218;
                case OCC_TYPE.DWG_OCC_IMAGE:
                    return 217;
                case OCC_TYPE.OCC_IMAGE:
                    return 219;
                case OCC_TYPE.OCC_TEXT:
                case OCC_TYPE.OCC_ANNOTATION_TEXT:
                case OCC_TYPE.DWG_OCC_TEXT:
                case OCC_TYPE.DWG_OCC_ANNOTATION_TEXT:
                    return 197;
                case OCC_TYPE.OCC_TABLE:
                case OCC_TYPE.DWG_OCC_TABLE:
                    return 198;
                case OCC_TYPE.OCC_DIMENSION:
                    return 199;
                case OCC_TYPE.OCC_MECH_ARTICLE_CABLE:
                    return 163; // IconIndex.A_ART_CABLE;
                case OCC_TYPE.OCC_CC_CONTROL_PATH:
                    return 164; // IconIndex.A_CC_CP;
                case OCC_TYPE.OCC_CC_COMPONENT:
                    return 165; // IconIndex.A_CC_COMPONENT
                case OCC_TYPE.OCC_CC_BUNDLE_DEF:
                    return 165; // IconIndex.A_CC_COMPONENT
                case OCC_TYPE.OCC_CC_CUSTOM_PART_OCC:
                    return 213; // IconIndex.A_CABLE_CUSTOMGROUP
                case OCC_TYPE.OCC_CC_CABLE_CABLE:
                    return 135; // IconIndex.A_CC_CABLE;
                case OCC_TYPE.OCC_CC_CABLE_WIRE:
                    return 136; // IconIndex.A_CC_WIRE;
                case OCC_TYPE.OCC_MECH_ARTICLE_WIRE:
                    return 194;
                case OCC_TYPE.OCC_CC_CABLE_WIRE_TERM:
                    return 137; // IconIndex.A_CC_TERM;
                case OCC_TYPE.OCC_CC_COMPONENT_TERM:
                    return 188; // IconIndex.A_CC_COMPONENT_TERM;
                case OCC_TYPE.OCC_POINT_OCCURRENCE:
                    return 258; // IconIndex.A_POINT_OCCURRENCE;
                case OCC_TYPE.OCC_CC_SHIELDING:
                    return 133; // IconIndex.A_OCC_CC_SHIELDING;
                case OCC_TYPE.OCC_CC_BUNDLE:
                    return 134; // IconIndex.A_OCC_CC_BUNDLE;
                case OCC_TYPE.OCC_CC_GROUND_PROT:
                    return 173; // IconIndex.A_OCC_CC_GROUND_PROT;
                case OCC_TYPE.OCC_N_NODE:
                case OCC_TYPE.DWG_OCC_V_NODE:
                    return 213;
                case OCC_TYPE.OCC_N_NODE_START:
                case OCC_TYPE.DWG_OCC_V_NODE_START:
                    return 213;
                case OCC_TYPE.OCC_N_NODE_END:
                case OCC_TYPE.DWG_OCC_V_NODE_END:
                    return 214;
                case OCC_TYPE.OCC_N_CUSHION:
                case OCC_TYPE.DWG_OCC_V_CUSHION:
                    return 225;
                case OCC_TYPE.OCC_N_LABEL_SYMBOL:
                case OCC_TYPE.DWG_OCC_V_LABEL_SYMBOL:
                    return 226;
                case OCC_TYPE.OCC_N_TIE_SYMBOL:
                case OCC_TYPE.DWG_OCC_V_TIE_SYMBOL:
                    return 227;
                case OCC_TYPE.OCC_N_SPLICE_SYMBOL:
                case OCC_TYPE.DWG_OCC_V_SPLICE_SYMBOL:
                    return 228;
                case OCC_TYPE.OCC_AREA_MECH_INSLATION:
                case OCC_TYPE.DWG_OCC_V_MECH_INSULATION:
                    return 229;
                case OCC_TYPE.OCC_N_CPIN:
                    return 230;
                case OCC_TYPE.OCC_N_MECH_TERMINAL:
                    return 231;
                case OCC_TYPE.OCC_N_WIRE_TERMINAL:
                    return 232;
                case OCC_TYPE.OCC_N_WIREGROUP_TERMINAL:
                    return 233;
                case OCC_TYPE.OCC_N_CABLE_TERMINAL:
                    return 234;
                case OCC_TYPE.OCC_N_SHIELD_TERMINAL:
                    return 235;
                case OCC_TYPE.OCC_N_INSULATION_TERMINAL:
                    return 236;
                case OCC_TYPE.OCC_N_TWIST_TERMINAL:
                    return 237;
                case OCC_TYPE.OCC_N_WIRE:
                    return 244; // IconIndex.N2D_WIRE
                case OCC_TYPE.DWG_OCC_V_WIRE:
                    return 244; // IconIndex.N2D_WIRE
                case OCC_TYPE.OCC_N_WIRE_RUN:
                    return 249; // IconIndex.N2D_WIRERUN
                case OCC_TYPE.OCC_N_WIREGROUP_RUN:
                    return 250; // IconIndex.N2D_WIREGROUPRUN
                default:
                    // Reached for any OCC_TYPE not listed above, so a newly added type needs its
                    // own case here to avoid this report.
                    RedPillMod.FailByPET("Icon could not be determined for {0}".FormatMe(occType));
                    return TreeviewExclamationIndex;
            }
        }

        #region Constructor
        /// <summary>
        /// Parameterless constructor used by the designer; it only builds the components from
        /// InitializeComponent.
        /// </summary>
        public BaseDrawingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runtime constructor; the base receives the UI provider and the drawing organizer before
        /// the designer components are created.
        /// </summary>
        protected BaseDrawingControl(BaseUIProvider uiprov, Flex2DDrawing flex2DDesigner)
            : base(uiprov, flex2DDesigner)
        {
            InitializeComponent();

            // Set after InitializeComponent, so the components are created before this namespace
            // value is assigned.
            _lrsNamespace = "Drawing";
        }
        #endregion

        #region Properties

        /// <summary>
        /// Lets derived controls reach the outer dimension action, whose handler they are expected
        /// to override.
        /// </summary>
        protected Action InsertOuterDimensionAction => acInsertOuterDimension;

        /// <summary>
        /// Casts the organizer held by the base class; an organizer of another type makes the cast
        /// throw, and a null organizer yields null.
        /// </summary>
        public Flex2DDrawing Drawing => (Flex2DDrawing) _organizer;

        /// <summary>
        /// Help topics and document IDs are virtual so derived document controls can supply their
        /// own values to GetSideBarItems.
        /// </summary>
        public virtual string HelpTopicIdGeneral => "NLB_General_Info.htm";

        public virtual string HelpTopicIdProperties => "NLB_Properties.htm";

        public virtual string HelpTopicIdLayers => "NLB_Layers.htm";

        public virtual string HelpTopicIdDocument => "NLB_Nailboard.htm";

        public virtual string HelpTopicIdGlobalSearching => "NLB_Global_Searching.htm";

        public virtual string DocumentTypeId => "";
        public virtual string DocumentSideBarId => "";

        #endregion
        #region Event Handlers

        /// <summary>
        /// Every finished command triggers a refresh of the wire run and surface protection table
        /// rasters.
        /// </summary>
        protected override void _CommandInvoker_CommandFinished(object sender, CommandFinishedEventArgs e)
        {
            base._CommandInvoker_CommandFinished(sender, e);
            UpdateRasterGrid();
        }

        /// <summary>
        /// Undo can change the rows of these tables too, so the same refresh runs after it.
        /// </summary>
        protected override void _CommandInvoker_AfterCmdUndo(object sender, CommandStatusChanges e)
        {
            base._CommandInvoker_AfterCmdUndo(sender, e);
            UpdateRasterGrid();
        }

        /// <summary>
        /// Gathers all wire run tables and surface protection tables in the organizer, and when at
        /// least one exists, runs CmdN2DUpdateWireTableRaster by calling Execute directly rather
        /// than through _commandInvoker.
        /// </summary>
        private void UpdateRasterGrid()
        {
            // The dirty processing flag is switched off while the tables update and switched back
            // on after; the switch happens on every call, even when there are no tables.
            RenderableConfig.Process_Dirty = false;
            List<OccNWireRunTable> wireRunTables = new List<OccNWireRunTable>();
            List<OccNSurfProtectionTable> surfProtectionTables = new List<OccNSurfProtectionTable>();
            wireRunTables.AddRange(_organizer.GetOrganizerOccurrences<OccNWireRunTable, OccNWireRunTable>(true));
            surfProtectionTables.AddRange(_organizer.GetOrganizerOccurrences<OccNSurfProtectionTable, OccNSurfProtectionTable>(true));
            // With no tables of either kind, no update command is built.
            if (wireRunTables.Any() || surfProtectionTables.Any())
            {
                CmdN2DUpdateWireTableRaster update = new CmdN2DUpdateWireTableRaster(Drawing, wireRunTables, surfProtectionTables);
                update.Execute();
            }
            RenderableConfig.Process_Dirty = true;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Makes the graphics control the drawing's current view and passes its z-order manager to
        /// the layer manager. The manager stays switched off until ActivateControlOnce has
        /// synchronized its scene values. Grids are loaded only after the view is in place.
        /// </summary>
        protected override void OnCI_AttachControls()
        {
            base.OnCI_AttachControls();

            Drawing.CurrentView = GraphicsControl;
            ((IGraphicsControl2D)Drawing.CurrentView).ZOrderMng.SwitchOn = false;
            // The layer manager and the view share one z-order manager instance, so layer changes
            // and z-order commands act on the same ordering.
            Drawing.LayerMan.ZOrderMan = ((IGraphicsControl2D)Drawing.CurrentView).ZOrderMng;
            Drawing.LoadGrids();
        }

        /// <summary>
        /// Creates new navigators and side bar items on each call: general info, properties, tree
        /// view, and layers, in that order. The handlers subscribed here set Modified or forward to
        /// the layer commands. They are removed again in BeforeDestroy.
        /// </summary>
        public override IEnumerable<SideBarItem> GetSideBarItems()
        {
            var sideBarItems = new List<SideBarItem>();

            //General Info
            _nvgGenInfo = new NvgGeneralInfoDrawing(Drawing);
            // Edits in the general info panel only mark the control modified; the values are
            // copied into Drawing later, in ValidateContent.
            _nvgGenInfo.ContentChanged += nvgGenInfo_ContentChanged;

            sideBarItems.Add(new SideBarItem(SideNavGeneralInfo, DocumentTypeId, GeneralInfoLabel, _nvgGenInfo, 0, false, false,
                HelpTopicIdGeneral));
            
            //Properties
            _nvgProps = new NvgProperties(Drawing);
            _nvgProps.ContentChanged += nvgProps_ContentChanged;
            sideBarItems.Add(new SideBarItem(SideNavProperties, DocumentTypeId, PropertiesLabel, _nvgProps, 12, false, false,
                HelpTopicIdProperties));
            
            //Treeview
            _nvgTreeView = new NvgTreeView(_occTreeView);
            // The tree view item takes its ID from DocumentSideBarId, which derived controls
            // supply.
            sideBarItems.Add(new SideBarItem(DocumentSideBarId, DocumentTypeId, _treeViewLabel, _nvgTreeView,
                2, true, false, HelpTopicIdDocument));

            //Layers
            _nvgLayers = new NvgLayers(Drawing, _commandInvoker);
            // The layers navigator forwards its requests to ShowLayerManager and SortOccsToLayers,
            // the same methods the toolbar actions use.
            _nvgLayers.ShowLayerManager += nvgLayers_ShowLayerManager;
            _nvgLayers.SortOccsToLayers += nvgLayers_SortOccsToLayers;
            _nvgLayers.DirtyChanged += nvgLayers_DirtyChanged;
            sideBarItems.Add(new SideBarItem(SideNavLayers, DocumentTypeId, _layersLabel, _nvgLayers, 3, true, false,
                HelpTopicIdLayers));
            return sideBarItems;
        }

        /// <summary>
        /// Registers an action control for each drawing action, choosing ActionControlRadio or
        /// ActionControlButton and giving a group and a name. Indexer assignments replace any entry
        /// the base list already made for the same action. Each handler below that passes
        /// _actionControlsDict[action] to RunCommand relies on the entry made here.
        /// </summary>
        protected override List<ActionControlBase> CreateExposedActionList()
        {
            List<ActionControlBase> retAc = base.CreateExposedActionList();
            // The hidden select mode entry is added with Add instead of the indexer used for all
            // other entries.
            _actionControlsDict.Add(acHiddenSelectMode, new ActionControlRadio(acHiddenSelectMode, "SceneMan", "HiddenSelectMode"));
            _actionControlsDict[acFitBackground] = new ActionControlButton(acFitBackground, "View", "FitBackgrnd");
            _actionControlsDict[acFitToArea] = new ActionControlRadio(acFitToArea, "SceneMan", "FitToArea");
            _actionControlsDict[acPrintN] = new ActionControlButton(acPrintN, "Tools", "PrintN");
            _actionControlsDict[acFlipVertical] = new ActionControlButton(acFlipVertical, "SceneMan", "FlipVertical");
            _actionControlsDict[acFlipHorizontal] = new ActionControlButton(acFlipHorizontal, "SceneMan", "FlipHorizontal");
            _actionControlsDict[acGoToSource] = new ActionControlButton(acGoToSource, "View", "GotoSource");
            _actionControlsDict[acBringFront] = new ActionControlButton(acBringFront, "SceneMan", "BringFront");
            _actionControlsDict[acBringForward] = new ActionControlButton(acBringForward, "SceneMan", "BringForward");
            _actionControlsDict[acSendBackward] = new ActionControlButton(acSendBackward, "SceneMan", "SendBackward");
            _actionControlsDict[acSendBack] = new ActionControlButton(acSendBack, "SceneMan", "SendBack");
            _actionControlsDict[acSortOccs] = new ActionControlButton(acSortOccs, "Tools", "SortOccs");
            _actionControlsDict[acEditLayers] = new ActionControlButton(acEditLayers, "Tools", "EditLayers");
            _actionControlsDict[acAddSymbol] = new ActionControlRadio(acAddSymbol, "SceneMan", "AddSymbol");
            _actionControlsDict[acAddImage] = new ActionControlRadio(acAddImage, "SceneMan", "AddImage");
            _actionControlsDict[acExport2D] = new ActionControlRadio(acExport2D, "SceneMan", "Export2D");
            _actionControlsDict[acInsertOuterDimension] = new ActionControlRadio(acInsertOuterDimension, "SceneMan", "InsertOuterDimension");
            _actionControlsDict[acPlaceBOMTable] = new ActionControlRadio(acPlaceBOMTable, "SceneMan", "PlaceBOMTable");
            _actionControlsDict[acPlaceAccessoryListTable] = new ActionControlRadio(acPlaceAccessoryListTable, "SceneMan", "PlaceAccessoryListTable");
            _actionControlsDict[acInsertSurfaceProtectionTable] = new ActionControlRadio(acInsertSurfaceProtectionTable, "SceneMan", "InsertSurfaceProtectionTable");
            _actionControlsDict[acInsertSurfaceProtectionLegendTable] = new ActionControlRadio(acInsertSurfaceProtectionLegendTable, "SceneMan", "InsertSurfaceProtectionLegendTable");
            _actionControlsDict[acPlaceConnectorTable] = new ActionControlRadio(acPlaceConnectorTable, "SceneMan", "PlaceConnectorTable");
            _actionControlsDict[acPlacePartAccessoryTable] = new ActionControlRadio(acPlacePartAccessoryTable, "SceneMan", "PlacePartAccessoryTable");
            _actionControlsDict[acPlaceWireList] = new ActionControlRadio(acPlaceWireList, "SceneMan", "PlaceWireRunList");
            _actionControlsDict[acPlaceBundleContent] = new ActionControlRadio(acPlaceBundleContent, "SceneMan", "PlaceBundleContent");
            _actionControlsDict[acPlaceSpliceTable] = new ActionControlRadio(acPlaceSpliceTable, "SceneMan", "PlaceSpliceTable");
            _actionControlsDict[acPlaceDH] = new ActionControlRadio(acPlaceDH, "SceneMan", "PlaceDH");
            _actionControlsDict[acEditDH] = new ActionControlButton(acEditDH, "Tools", "EditDH");
            _actionControlsDict[acPlaceBorder] = new ActionControlRadio(acPlaceBorder, "SceneMan", "PlaceBorder");
            _actionControlsDict[acAddPoint] = new ActionControlRadio(acAddPoint, "SceneMan", "AddPoint");
            _actionControlsDict[acAddLine] = new ActionControlRadio(acAddLine, "SceneMan", "AddLine");
            _actionControlsDict[acAddPolyline] = new ActionControlRadio(acAddPolyline, "SceneMan", "AddPolyline");
            _actionControlsDict[acAddSpline] = new ActionControlRadio(acAddSpline, "SceneMan", "AddSpline");
            _actionControlsDict[acAddRectangle] = new ActionControlRadio(acAddRectangle, "SceneMan", "AddRectangle");
            _actionControlsDict[acAddGrid] = new ActionControlRadio(acAddGrid, "SceneMan", "AddGrid");
            _actionControlsDict[acAddPolygon] = new ActionControlRadio(acAddPolygon, "SceneMan", "AddPolygon");
            _actionControlsDict[acAddCircle3] = new ActionControlRadio(acAddCircle3, "SceneMan", "AddCircle3");
            _actionControlsDict[acAddCircleR] = new ActionControlRadio(acAddCircleR, "SceneMan", "AddCircleR");
            _actionControlsDict[acAddEllipse3] = new ActionControlRadio(acAddEllipse3, "SceneMan", "AddEllipse3");
            _actionControlsDict[acAddEllipseR] = new ActionControlRadio(acAddEllipseR, "SceneMan", "AddEllipseR");
            _actionControlsDict[acAddArc3] = new ActionControlRadio(acAddArc3, "SceneMan", "AddArc3");
            _actionControlsDict[acAddArcR] = new ActionControlRadio(acAddArcR, "SceneMan", "AddArcR");
            _actionControlsDict[acAddTable] = new ActionControlRadio(acAddTable, "SceneMan", "AddTable");
            _actionControlsDict[acAddText] = new ActionControlRadio(acAddText, "SceneMan", "AddText");
            _actionControlsDict[acPlaceSpliceSymbol] = new ActionControlRadio(acPlaceSpliceSymbol, "SceneMan", "PlaceSpliceSymbol");
            _actionControlsDict[acPlaceTieSymbol] = new ActionControlRadio(acPlaceTieSymbol, "SceneMan", "PlaceTieSymbol");
            _actionControlsDict[acPlaceLabelSymbol] = new ActionControlRadio(acPlaceLabelSymbol, "SceneMan", "PlaceLabelSymbol");
            _actionControlsDict[acPlaceConnectorSymbol]= new ActionControlRadio(acPlaceConnectorSymbol, "SceneMan", "PlaceConnectorSymbol");
            _actionControlsDict[acPlaceSymbol] = new ActionControlRadio(acPlaceSymbol, "SceneMan", "PlaceSymbol");
            _actionControlsDict[acPlaceSpiderDiagram] = new ActionControlRadio(acPlaceSpiderDiagram, "SceneMan", "PlaceSpiderDiagram");
            _actionControlsDict[acPlaceBOMAnnotation] = new ActionControlRadio(acPlaceBOMAnnotation, "SceneMan", "PlaceBOMAnnotation");
            // The notes table is registered as a button, but its handler calls RunCommand without
            // an action control.
            _actionControlsDict[acInsertNotesTable] = new ActionControlButton(acInsertNotesTable, "SceneMan", "insertNotesTable");
            _actionControlsDict[acPlaceRaster] = new ActionControlRadio(acPlaceRaster, "SceneMan", "PlaceRaster");
            
            _actionControlsDict[acAddPrintFrame] = new ActionControlButton(acAddPrintFrame, "SceneMan", "InsertPrintFrame");
            _actionControlsDict[acPrintN] = new ActionControlButton(acPrintN, "Tools", "PrintN");

            _actionControlsDict[acMeasure] = new ActionControlRadio(acMeasure, "SceneMan", "Measure2D");
            
            _actionControlsDict[acPlacePartSymbol] = new ActionControlRadio(acPlacePartSymbol, "SceneMan", "PlacePartSymbol");

			_actionControlsDict[acAddAnnotation] = new ActionControlRadio(acAddAnnotation, "SceneMan", "AddAnnotation");
            _actionControlsDict[acAddDimension] = new ActionControlRadio(acAddDimension, "SceneMan", "AddDimension");

            // The drawing helper modes are radio controls in the View group; ActivateControlOnce
            // starts the free drawing mode.
            _actionControlsDict[acDrawFree] = new ActionControlRadio(acDrawFree, "View", "DrawFree");
            _actionControlsDict[acDrawKeypoints] = new ActionControlRadio(acDrawKeypoints, "View", "DrawKeypoints");
            _actionControlsDict[acDrawHiddenGrid] = new ActionControlRadio(acDrawHiddenGrid, "View", "DrawHiddenGrid");
            _actionControlsDict[acDrawFreeGrid] = new ActionControlRadio(acDrawFreeGrid, "View", "DrawFreeGrid");
            _actionControlsDict[acDrawVisibleGrid] = new ActionControlRadio(acDrawVisibleGrid, "View", "DrawVisibleGrid");

            // Debug
            if (RedPillMod.IsActive)
            {
                // The bounding box debug action only gets a control while RedPillMod.IsActive is
                // true.
                _actionControlsDict[acDBGBoundingBox] = new ActionControlButton(acDBGBoundingBox, "DEBUG", "BoundingBox");
            }

            return retAc;
        }

        /// <summary>
        /// Runs each time the control becomes active: GoToSource is re-evaluated for the current
        /// selection, the occurrence add/remove events are registered, and the z-order manager
        /// attaches its events.
        /// </summary>
        protected override void ActivateControl()
        {
            base.ActivateControl();

            acGoToSource.Enabled = CanGoToSource();

            // These registrations must be matched by the DeRegister calls in DeactivateControl, or
            // the handlers keep running for an inactive control.
            Singleton<EventProvider>.Instance.Register(NamedEvents.Occurrence_Added_To_Organizer, OnOccurrenceAdded);
            Singleton<EventProvider>.Instance.Register(NamedEvents.Occurrence_Removed_From_Organizer, OnOccurrenceRemoved);

            ((IGraphicsControl2D)Drawing.CurrentView).ZOrderMng.AttachEvents();
        }

        /// <summary>
        /// Undoes ActivateControl in reverse order: z-order events first, then the two occurrence
        /// event registrations.
        /// </summary>
        protected override void DeactivateControl()
        {
            base.DeactivateControl();

            ((IGraphicsControl2D)Drawing.CurrentView).ZOrderMng.DetachEvents();

            Singleton<EventProvider>.Instance.DeRegister(NamedEvents.Occurrence_Removed_From_Organizer, OnOccurrenceRemoved);
            Singleton<EventProvider>.Instance.DeRegister(NamedEvents.Occurrence_Added_To_Organizer, OnOccurrenceAdded);
        }

        /// <summary>
        /// When a tree reload is requested while the control is inactive, the tree and the
        /// occurrence events are attached just for the base reload and detached again afterwards.
        /// When the control is active they are already attached, so nothing is toggled.
        /// </summary>
        protected override void Organizer_TreeViewReloadRequired(object sender)
        {
            if (!IsControlActive)
            {
                _occTreeView.Attach();
                Singleton<EventProvider>.Instance.Register(NamedEvents.Occurrence_Added_To_Organizer, OnOccurrenceAdded);
                Singleton<EventProvider>.Instance.Register(NamedEvents.Occurrence_Removed_From_Organizer, OnOccurrenceRemoved);
            }

            base.Organizer_TreeViewReloadRequired(sender);

            if (!IsControlActive)
            {
                _occTreeView.Detach();
                Singleton<EventProvider>.Instance.DeRegister(NamedEvents.Occurrence_Removed_From_Organizer, OnOccurrenceRemoved);
                Singleton<EventProvider>.Instance.DeRegister(NamedEvents.Occurrence_Added_To_Organizer, OnOccurrenceAdded);
            }
        }

        /// <summary>
        /// Runs once, on first activation, after the organizer has added its occurrences.
        /// </summary>
        public override void ActivateControlOnce()
        {
            base.ActivateControlOnce();

            // Depends on occurrences - they are added when organizer is activated first time
            acFitBackground.Enabled = Drawing.GetOrganizerOccurrences<OccNBorder, OccNBorder>().Any();
            acPlaceRaster.Enabled = !Drawing.GetOrganizerOccurrences<OccNRaster, OccNRaster>().Any();

            // Starts in free drawing mode by calling the handler directly with a null event
            // argument.
            acDrawFree_Execute(this, null);

            ((IGraphicsControl2D)Drawing.CurrentView).ZOrderMng.SynchronizeMinMaxSceneValues();
            ((IGraphicsControl2D)Drawing.CurrentView).ZOrderMng.SwitchOn = true;
        }

        /// <summary>
        /// The factory receives GetTreeviewImgIndex as its image selector, so controls it creates
        /// show the same icons as the tree; the nested factory adds an InsertTableForm for
        /// INSERT_TABLE_FORM requests.
        /// </summary>
        protected override UserControlFactory CreateUserControlFactory() =>
            new DrawingUserControlFactory(GetTreeviewImgIndex, _occTreeView);

        /// <summary>
        /// Placing part symbols, drawing headers, borders, and symbols requires a library; export
        /// is enabled only when Lamparna reports a commercial licence. The read-only flag is passed
        /// on to the base only.
        /// </summary>
        protected override void SetUpUI(bool libraryexists, bool Readonly)
        {
            base.SetUpUI(libraryexists, Readonly);

            acPlacePartSymbol.Enabled = acPlaceDH.Enabled = acPlaceBorder.Enabled = libraryexists;
            acPlaceSymbol.Enabled = libraryexists;

            acExport2D.Enabled = Lamparna.Instance.IsCommercial();
        }

        /// <summary>
        /// Name under which this control's texts are looked up.
        /// </summary>
        protected override string GetLrsName()
        {
            return "BaseDrawingControl";
        }

        /// <summary>
        /// The base GetTreeviewInstance returns null, so a derived control must override it; with
        /// null, SetupTreeview fails on its first member access.
        /// </summary>
        protected override void CreateTreeView()
        {
            SetupTreeview(GetTreeviewInstance());
        }
        
        /// <summary>
        /// Removes every handler that GetSideBarItems and SetupTreeview attached. Each navigator is
        /// tested for null because the side bar may never have been built.
        /// </summary>
        public override void BeforeDestroy()
        {
            //Layers navigator
            if (_nvgLayers != null)
            {
                _nvgLayers.ShowLayerManager -= nvgLayers_ShowLayerManager;
                _nvgLayers.SortOccsToLayers -= nvgLayers_SortOccsToLayers;
                _nvgLayers.DirtyChanged -= nvgLayers_DirtyChanged;
            }

            //General Info navigator
            if (_nvgGenInfo != null)
            {
                _nvgGenInfo.ContentChanged -= nvgGenInfo_ContentChanged;
            }

            //Properties navigator
            if (_nvgProps != null)
            {
                _nvgProps.ContentChanged -= nvgProps_ContentChanged;
            }
            
            if (_occTreeView != null)
            {
                _occTreeView.ImageRequest -= OccTreeView_ImageRequest;
            }
            
            base.BeforeDestroy();
        }

        /// <summary>
        /// Navigators are disposed whatever the value of disposing, while the designer components
        /// are disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _nvgProps?.Dispose();
            _nvgGenInfo?.Dispose();
            _nvgLayers?.Dispose();
            _nvgTreeView?.Dispose();

            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Always returns true and ignores the base result; it only writes data when Modified is
        /// set.
        /// </summary>
        public override bool ValidateContent(StringBuilder errorMsg, StringBuilder warn)
        {
            base.ValidateContent(errorMsg, warn);

            // Needs _nvgGenInfo and _nvgProps to exist, which holds once GetSideBarItems has run,
            // since only their events and the layer commands set Modified in this class.
            if (Modified)
            {
                // Save grids
                Drawing.SaveGrids();

                // Save standard props
                Drawing.CommonProps.CreatedBy = _nvgGenInfo.DocCreatedBy;
                Drawing.CommonProps.Description = _nvgGenInfo.Description;
                Drawing.CommonProps.RevisionText = _nvgGenInfo.RevisionText;
                Drawing.ScaleText = _nvgGenInfo.ScaleText;
                // The property list is cloned so that later edits in the navigator do not reach
                // the drawing until the next validation.
                Drawing.CommonProps.CustomProps = _nvgProps.PropertyList.Clone();

                // Save previews
                Drawing.CommonProps.ExtPreview = _nvgProps.ExtPreview;
                Drawing.CommonProps.Preview = _nvgProps.Preview;
            }

            return true;
        }
        /// <summary>
        /// Uses the same lookup as the tree; an index of 32767 yields no image, and any other index
        /// is read from the icon list.
        /// </summary>
        protected override Image GetHoverImage(BaseOccurrence occ)
        {
            int iconIndex = GetTreeviewImgIndex(occ);
            return iconIndex == 32767 ? null : icons.Images[iconIndex];
        }

        #endregion

        /// <summary>
        /// Attaches or detaches the tree view on request, the same calls
        /// Organizer_TreeViewReloadRequired makes around a reload.
        /// </summary>
        public void ActivateTreeview(bool on)
        {
            if (on)
                _occTreeView.Attach();
            else
                _occTreeView.Detach();
        }

        /// <summary>
        /// Debug toggle: removes and disposes the rectangles from the previous run, then draws a
        /// translucent dark red box for each selected BaseRenderable_NI that has a valid bounding
        /// box. With an empty selection it only clears the old boxes.
        /// </summary>
        private void acDBGBoundingBox_Execute(object sender, EventArgs e)
        {
            HoopsControl2D_NI cont = GraphicsControl as HoopsControl2D_NI;

            _boundingBoxVisualizers.ForEach(bb =>
            {
                cont.EnvironmentObjects.Remove(bb);
                bb.Dispose();
            });
            _boundingBoxVisualizers.Clear();

            // Only renderables that are BaseRenderable_NI get a box; others in the selection are
            // skipped.
            List<BaseRenderable_NI> selectedRenderables = _organizer.SelectSet.GetSelectedRenderablesFromSelectedOccurrences().OfType<BaseRenderable_NI>().ToList();
            foreach (BaseRenderable_NI ni in selectedRenderables)
            {
                Box bb = ni.BoundingBox;
                // Invalid bounding boxes are skipped, so no rectangle is drawn for them.
                if (!bb.IsValid())
                    continue;

                // Corners run min, top-left, max, bottom-right; for min (0,0) and max (10,5) they
                // are (0,0), (0,5), (10,5), (10,0). The two built corners use z 0.
                R2DRectangle rect = new R2DRectangle(bb.min, new Point3(bb.min.x, bb.max.y, 0), bb.max, new Point3(bb.max.x, bb.min.y,0), false);
                rect.Transparency = 0.3f;
                rect.Color = FlexColor.DarkRed;
                rect.Fill = new FlexFill(true, FPattern.SOLID_PATTERN, FlexColor.DarkRed, FlexColor.DarkRed);
                cont.EnvironmentObjects.Add(rect);

                // Kept so the next execution can remove and dispose exactly these objects.
                _boundingBoxVisualizers.Add(rect);
            }

            cont.Render(true);
        }

        /// <summary>
        /// Go to source is possible only when the single selected item has a derived drawing
        /// representative whose source parent is a workspace or workdesk, and the matching module
        /// is available according to Lamparna.
        /// </summary>
        private bool CanGoToSource()
        {
            if (_organizer == null)
                return false;

            IDerivedDrawingOccurrence nbOcc = GetObjectForGoToSource(_organizer.SelectSet.SelectedItem);

            if (nbOcc == null)
                return false;

            FlexDesigner parentDesigner = GetSourceParentDesigner(nbOcc);

            return (
                (parentDesigner is FlexWorkspace && Lamparna.Instance.IsWorkspaceAvailable()) ||
                (parentDesigner is FlexWorkdesk && Lamparna.Instance.IsWorkdeskAvailable()));
        }

        /// <summary>
        /// Returns null for a null item or one that is not an IDrawingOccurrence; otherwise it
        /// returns whatever the occurrence gives as its derived representative.
        /// </summary>
        private IDerivedDrawingOccurrence GetObjectForGoToSource(BaseOccurrence occ)
        {
            IDrawingOccurrence drOcc = occ as IDrawingOccurrence;
            IDerivedDrawingOccurrence nbOcc = null;

            if (drOcc != null)
                nbOcc = drOcc.GetDerivedDrawingRepresentative();
            
            return nbOcc;            
        }

        /// <summary>
        /// Resolves the organizer that owns the source by looking up source.ParentID through
        /// SelfControler; a missing source, an empty ParentID, or an organizer that is not a
        /// FlexDesigner all give null.
        /// </summary>
        private FlexDesigner GetSourceParentDesigner(IDerivedDrawingOccurrence nbOcc)
        {
            if (nbOcc == null)
                return null;

            IDataSource source = nbOcc.GetSource();

            if (source == null || source.ParentID.IsNullOrEmpty())
                return null;

            return SelfControler<FlexBaseOrganizer>.FindInstance(source.ParentID) as FlexDesigner;
        }

        #region nvgHandlers
        /// <summary>
        /// Navigator changes only mark the document modified; ValidateContent copies the data
        /// later.
        /// </summary>
        protected void nvgGenInfo_ContentChanged(object sender, EventArgs e)
        {
            Modified = true;
        }

        protected void nvgProps_ContentChanged(object sender, EventArgs e)
        {
            Modified = true;
        }

        /// <summary>
        /// The layers navigator reuses the same layer commands as the toolbar actions.
        /// </summary>
        protected void nvgLayers_ShowLayerManager(object sender, EventArgs e)
        {
            ShowLayerManager();
        }

        protected void nvgLayers_SortOccsToLayers(object sender, EventArgs e)
        {
            SortOccsToLayers();
        }

        protected void nvgLayers_DirtyChanged(object sender, EventArgs e)
        {
            Modified = true;
        }

        /// <summary>
        /// Empty hook that derived controls may override.
        /// </summary>
        protected virtual void nvgGobalSearch_BeforeSearchStart(object sender, EventArgs e) { }
        #endregion

        /// <summary>
        /// Runs the layer editor through the invoker and marks the document modified only when the
        /// command reports it finished.
        /// </summary>
        protected void ShowLayerManager()
        {
            CmdN2DEditLayers cmdEditLayers = new CmdN2DEditLayers(Drawing);
            _commandInvoker.ExecuteCommand(cmdEditLayers);

            if (cmdEditLayers.IsFinished)
                Modified = true;
        }

        /// <summary>
        /// Unlike ShowLayerManager, this does not set Modified itself.
        /// </summary>
        protected void SortOccsToLayers()
        {
            CmdN2DSortOccsToLayers cmdSortLayers = new CmdN2DSortOccsToLayers(Drawing);
            _commandInvoker.ExecuteCommand(cmdSortLayers);
        }

        /// <summary>
        /// Overridden by derived controls to supply the tree used by CreateTreeView.
        /// </summary>
        protected virtual EntityTreeViewEx GetTreeviewInstance() => null;

        /// <summary>
        /// Picks the print frame to use. Frames selected in the tree come first; with none
        /// selected, all frames in the organizer are used. If there are still none, the user is
        /// asked whether to add a default frame; the local list is not re-read after that, so this
        /// call ends without printing. Exactly one frame prints; more than one asks the user to
        /// select one, for example three frames with none selected.
        /// </summary>
        private void DoPrint()
        {
            var pf = _occTreeView.SelectedNodes.OfType<DatTreeNodeEx<BaseOccurrence>>().Select(n => n.Data).OfType<OccNPrintFrame>().ToList();
            if (pf.Count == 0)
            {
                pf = _organizer.GetOrganizerOccurrencesIs<OccNPrintFrame, OccNPrintFrame>().ToList();
                if (pf.Count == 0)
                {
                    if (FlexMessageBox.Info(FlexMessageBox.Buttons.YesNo, "Nailboard", "CreateNewPrintFrame") == DialogResult.Yes)
                    {
                        Drawing.AddOccurrence(Drawing.GetDefaultPrintFrame());
                        _organizer.CurrentView.Render();
                    }
                }
            }
            if (pf.Count == 1)
            {
                // The string "nailboard" and the frame are passed to the print command together
                // with the graphics control and its scene.
                CmdN2DPrint cmdPrint = new CmdN2DPrint("nailboard", GraphicsControl, GraphicsControl.Scene, pf[0],
                    Drawing, null, false);
                _commandInvoker.ExecuteCommand(cmdPrint);
                return;
            }

            if (pf.Count > 1)
            {
                FlexMessageBox.Info(FlexMessageBox.Buttons.OK, "Nailboard", "PleaseSelectPrintFrame");
            }

        }

        /// <summary>
        /// Refreshes the property grid contexts before the base reacts to the new selection, then
        /// derives the action states from the selected occurrences.
        /// </summary>
        protected override void SelectSet_SelectionChanged(object sender, EventArgs e)
        {
            SetUvpContextToPropertyGrid();
                
            base.SelectSet_SelectionChanged(sender, e);

            var count = 0;
            bool canFlipHor = true;
            bool canFlipVert = true;
            foreach (BaseOccurrence occurrence in _organizer.SelectSet.GetSelectionArray())
            {
                count++;
                // A selected global or local grid disables Hide-all-but-me; this method never
                // enables it again.
                if (occurrence is OccNGlobalGrid)
                {
                    acHideAllNotMe.Enabled = false;
                }
                if (occurrence is OccNLocalGrid)
                {
                    acHideAllNotMe.Enabled = false;
                }

                // Flipping stays allowed only while no selected occurrence carries the matching
                // disabled flag; with two items where one has NotAllowedFlipVertical, vertical
                // flip is off and horizontal flip stays on.
                canFlipVert &= (occurrence.DisabledActions & DisabledActionsEnum.NotAllowedFlipVertical) ==
                               DisabledActionsEnum.None;
                canFlipHor &= (occurrence.DisabledActions & DisabledActionsEnum.NotAllowedFlipHorizontal) ==
                              DisabledActionsEnum.None;
            }

            // Z-order actions need at least one selected occurrence.
            acBringFront.Enabled = count > 0;
            acBringForward.Enabled = count > 0;
            acSendBack.Enabled = count > 0;
            acSendBackward.Enabled = count > 0;

            acFlipVertical.Enabled = canFlipVert && count > 0;
            acFlipHorizontal.Enabled = canFlipHor && count > 0;


            if (_organizer.SelectSet.Count > 0)
            {
                var printFrames = _organizer.SelectSet.GetSelectionArray().OfType<OccNPrintFrame>().ToList();
                // PrintN is visible only when the selection is exactly one print frame; one frame
                // plus any other item hides it.
                acPrintN.Visible = printFrames.Count == 1 && _organizer.SelectSet.Count == 1;
            }
            else
            {
                acPrintN.Visible = false;
            }

            // Go to source is enabled only for a single selection, and only when CanGoToSource
            // agrees.
            acGoToSource.Enabled = false;

            if (_organizer.SelectSet.Count == 1)
            {
                acGoToSource.Enabled = CanGoToSource();
            }

        }

        /// <summary>
        /// Collects the non-empty UVP contexts of selected occurrences whose UvcCapable is true,
        /// duplicates included, and hands the list to the property grid; an empty selection clears
        /// the contexts.
        /// </summary>
        protected virtual void SetUvpContextToPropertyGrid()
        {
            List<string> uvcContextsList = new List<string>(0);
            foreach (BaseOccurrence occurrence in _organizer.SelectSet.GetSelectionArray())
            {
                if (occurrence.UvcCapable == true)
                {
                    String uvcContext = occurrence.GetPropGridUvpContext();
                    if (uvcContext.IsNotNullOrEmpty())
                    {
                        uvcContextsList.Add(uvcContext);
                    }
                }
            }
            propEditGrp1.UvpContexts = uvcContextsList;
        }

        /// <summary>
        /// Expects Data to be an object array and inspects only its first element; a null or empty
        /// array is ignored.
        /// </summary>
        protected virtual void OnOccurrenceAdded(object sender, EPEventArg e)
        {
            if (e.Data == null)
            {
                return;
            }
            if (((object[])e.Data).Length == 0)
            {
                return;
            }
            if (((object[])e.Data)[0] is OccNRaster)
            {
                // An added raster blocks placing another, matching the rule set in
                // ActivateControlOnce.
                acPlaceRaster.Enabled = false;
            }
            if (((object[])e.Data)[0] is OccNBorder)
            {
                acFitBackground.Enabled = true;
            }
        }
        
        /// <summary>
        /// Mirrors OnOccurrenceAdded for removals.
        /// </summary>
        protected virtual void OnOccurrenceRemoved(object sender, EPEventArg e)
        {
            if (e.Data == null)
            {
                return; 
            }
            if (((object[])e.Data).Length == 0)
            {
                return;
            }
            if (((object[])e.Data)[0] is OccNRaster)
            {
                acPlaceRaster.Enabled = true;
            }
            if (((object[])e.Data)[0] is OccNBorder)
            {
                // Other borders may remain after one is removed, so the organizer is queried again
                // instead of simply disabling the action.
                acFitBackground.Enabled = Drawing.GetOrganizerOccurrences<OccNBorder, OccNBorder>().Any();
            }
        }

        /// <summary>
        /// Registers a singleton factory for the entity selection form, keyed by this organizer's
        /// ID, before the base registrations run.
        /// </summary>
        protected override void RegisterToIoC()
        {
            SimpleIoCContainer.Register(typeof(IfrmSelectEntity<IRenderable>), LifeDefinition.Singleton, () => new SelectOccurrence(_organizer, GetTreeviewImgIndex, icons), _organizer.ID);
            base.RegisterToIoC();
        }
        
        #region Actions
        /// <summary>
        /// Drawing helper modes: each handler builds its command and passes the action control
        /// registered for it in CreateExposedActionList.
        /// </summary>
        private void acDrawFree_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DFreeDrawing(Drawing), _actionControlsDict[acDrawFree]);
        }

        private void acDrawKeypoints_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DKeypoints(Drawing), _actionControlsDict[acDrawKeypoints]);
        }

        private void acDrawHiddenGrid_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DHiddenGrid(Drawing), _actionControlsDict[acDrawHiddenGrid]);
        }

        private void acDrawVisibleGrid_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DVisibleGrid(Drawing), _actionControlsDict[acDrawVisibleGrid]);
        }

        private void acDrawFreeGrid_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DFreeGrid(Drawing), _actionControlsDict[acDrawFreeGrid]);
        }

        /// <summary>
        /// Annotation and dimension insertion work in the current view's scene; the dimension
        /// command also receives the drawing's current display configuration.
        /// </summary>
        private void acAddAnnotation_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DInsertAnnotation(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddAnnotation]);
        }

        private void acAddDimension_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DInsertDimension(Drawing, _organizer.CurrentView.Scene, Drawing.CurrentDisplayConfiguration), _actionControlsDict[acAddDimension]);
        }

        /// <summary>
        /// After the base fit, the camera up vector is reset to +Y so the 2D view stays upright,
        /// then the camera is updated.
        /// </summary>
        protected override void acFitScene_Execute(object sender, EventArgs e)
        {
            base.acFitScene_Execute(sender, e);

            ((CameraBase)_organizer.CurrentView.Camera).Up = new Vector3(0, 1, 0);
            _organizer.CurrentView.Camera.Update(false, true);
        }

        /// <summary>
        /// Re-checks CanGoToSource, because the selection may have changed since the action was
        /// enabled. It asks for the source document to be shown. It stops if that document has not
        /// finished reading; otherwise it selects the base occurrence found by IDW there, makes it
        /// visible, and fits the view to it.
        /// </summary>
        private void acGoToSource_Execute(object sender, EventArgs e)
        {
            IDerivedDrawingOccurrence derivedOcc = GetObjectForGoToSource(_organizer.SelectSet.SelectedItem);

            if (derivedOcc == null || !CanGoToSource())
                return;
            
            FlexDesigner parentDesigner = GetSourceParentDesigner(derivedOcc);
            if (parentDesigner == null)
                return;
            
            Singleton<EventProvider>.Instance.Invoke(NamedEvents.Request_To_Show_Document,
                _organizer, new object[] {parentDesigner});

            if (parentDesigner.ReaderStatus != DataReaderStatus.Completed)
                return;
            
            parentDesigner.SelectSet.Clear();

            BaseOccurrence baseOccurrence = SelfControler<BaseOccurrence>.FindInstance(derivedOcc.IDW);

            var baseOccOrganizer = baseOccurrence?.GetParentOrganizer();
            // The occurrence must still be registered in its own organizer before it is selected.
            if (baseOccOrganizer == null || !baseOccOrganizer.IsOccRegistered(baseOccurrence))
                return;
            parentDesigner.SelectSet.Add(baseOccurrence);

            baseOccurrence.SetVisibility(true, null);
            parentDesigner.FitToSelectSet();
        }

        /// <summary>
        /// Runs the drawing header manager through the invoker and marks the document modified only
        /// when the command finished.
        /// </summary>
        private void acEditDH_Execute(object sender, EventArgs e)
        {
            CmdN2DManageDHs cmdManageDHs = new CmdN2DManageDHs(Drawing);
            _commandInvoker.ExecuteCommand(cmdManageDHs);

            if (cmdManageDHs.IsFinished)
                Modified = true;
        }

        /// <summary>
        /// Both the inherited print action and acPrintN are wired to this handler, so both go
        /// through DoPrint.
        /// </summary>
        protected override void acPrint_Execute(object sender, EventArgs e)
        {
            DoPrint();
        }

        /// <summary>
        /// Flip commands act on Drawing; their enable state comes from SelectSet_SelectionChanged.
        /// </summary>
        private void acFlipHorizontal_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DFlipHorizontal(Drawing), _actionControlsDict[acFlipHorizontal]);
        }

        private void acFlipVertical_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DFlipVertical(Drawing), _actionControlsDict[acFlipVertical]);
        }

        /// <summary>
        /// Same path the layers navigator uses.
        /// </summary>
        private void acSortOccs_Execute(object sender, EventArgs e)
        {
            SortOccsToLayers();
        }

        /// <summary>
        /// Image and symbol import both place their results in the current view's scene.
        /// </summary>
        private void acAddImage_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DImportImage(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddImage]);
        }

        private void acAddSymbol_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DImportSymbol(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddSymbol]);
        }

        /// <summary>
        /// Table placement handlers each build their insert command for the current scene and run
        /// it with the action's control.
        /// </summary>
        private void acPlaceBOMTable_Execute(object sender, EventArgs e)
        {
            CmdN2DInsertBOMTable cmdBOMTable = new CmdN2DInsertBOMTable(Drawing, _organizer.CurrentView.Scene);
            RunCommand(cmdBOMTable, _actionControlsDict[acPlaceBOMTable]);
        }

        private void acPlaceAccessoryListTable_Execute(object sender, EventArgs e)
        {
            CmdN2DInsertAccessoryListTable accessoryListTable = new CmdN2DInsertAccessoryListTable(Drawing, _organizer.CurrentView.Scene);
            RunCommand(accessoryListTable, _actionControlsDict[acPlaceAccessoryListTable]);
        }

        private void acInsertSurfaceProtectionTable_Execute(object sender, EventArgs e)
        {
            CmdN2DInsertSurfProtTable surfProtTable = new CmdN2DInsertSurfProtTable(Drawing, _organizer.CurrentView.Scene);
            RunCommand(surfProtTable, _actionControlsDict[acInsertSurfaceProtectionTable]);
        }

        private void acPlaceWireList_Execute(object sender, EventArgs e)
        {
            CmdN2DInsertWireRunTable cmdWireTable = new CmdN2DInsertWireRunTable(Drawing, _organizer.CurrentView.Scene);
            RunCommand(cmdWireTable, _actionControlsDict[acPlaceWireList]);
        }

        private void acInsertSurfaceProtectionLegendTable_Execute(object sender, EventArgs e)
        {
            CmdN2DInsertPatternLegendTable cmdPatternLegendTable = new CmdN2DInsertPatternLegendTable(Drawing, _organizer.CurrentView.Scene);
            RunCommand(cmdPatternLegendTable, _actionControlsDict[acInsertSurfaceProtectionLegendTable]);
        }

        private void acPlaceConnectorTable_Execute(object sender, EventArgs e)
        {
            CmdN2DPlaceConnTable cmdConnTable = new CmdN2DPlaceConnTable(Drawing, _organizer.CurrentView.Scene);
            RunCommand(cmdConnTable, _actionControlsDict[acPlaceConnectorTable]);
        }

        private void acPlacePartAccessoryTable_Execute(object sender, EventArgs e)
        {
            CmdN2DPlacePartAccessoryTable cmdConnTable = new CmdN2DPlacePartAccessoryTable(Drawing, _organizer.CurrentView.Scene);
            RunCommand(cmdConnTable, _actionControlsDict[acPlacePartAccessoryTable]);
        }

        private void acPlaceSpliceTable_Execute(object sender, EventArgs e)
        {
            CmdN2DPlaceSpecialComponentsTable cmdSpecComp = new CmdN2DPlaceSpecialComponentsTable(Drawing, _organizer.CurrentView.Scene);
            RunCommand(cmdSpecComp, _actionControlsDict[acPlaceSpliceTable]);
        }

        private void acPlaceBundleContent_Execute(object sender, EventArgs e)
        {
            CmdN2DPlaceControlPathTable cmdCPBundles = new CmdN2DPlaceControlPathTable(Drawing, _organizer.CurrentView.Scene);
            RunCommand(cmdCPBundles, _actionControlsDict[acPlaceBundleContent]);
        }

        /// <summary>
        /// Runs without an action control, unlike the other placement handlers.
        /// </summary>
        private void acPlaceDrawingHeader_Execute(object sender, EventArgs e)
        {
            CmdN2DPlaceDH cmd = new CmdN2DPlaceDH(Drawing, _organizer.CurrentView.Scene);
            RunCommand(cmd);
        }

        /// <summary>
        /// Symbol placement handlers follow the same pattern as the table handlers.
        /// </summary>
        private void acPlaceSpliceSymbol_Execute(object sender, EventArgs e)
        {
            CmdN2DPlaceSpliceSymbol cmdSpliceSymbol = new CmdN2DPlaceSpliceSymbol(Drawing, _organizer.CurrentView.Scene);
            RunCommand(cmdSpliceSymbol, _actionControlsDict[acPlaceSpliceSymbol]);
        }

        private void acPlaceTieSymbol_Execute(object sender, EventArgs e)
        {
            CmdN2DPlaceTieSymbol cmdTieSymbol = new CmdN2DPlaceTieSymbol(Drawing, _organizer.CurrentView.Scene);
            RunCommand(cmdTieSymbol, _actionControlsDict[acPlaceTieSymbol]);
        }

        private void acPlaceLabelSymbol_Execute(object sender, EventArgs e)
        {
            CmdN2DPlaceLabelSymbol cmdLabelSymbol = new CmdN2DPlaceLabelSymbol(Drawing, _organizer.CurrentView.Scene);
            RunCommand(cmdLabelSymbol, _actionControlsDict[acPlaceLabelSymbol]);
        }

        private void acPlaceConnectorSymbol_Execute(object sender, EventArgs e)
        {
            CmdN2DPlaceConnSymbol cmdConnSymbol = new CmdN2DPlaceConnSymbol(Drawing, _organizer.CurrentView.Scene);
            RunCommand(cmdConnSymbol, _actionControlsDict[acPlaceConnectorSymbol]);
        }

        private void acPlaceSymbol_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DPlaceSymbol(Drawing, _organizer.CurrentView.Scene),_actionControlsDict[acPlaceSymbol]);
        }

        private void acPlaceSpiderDiagram_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DPlaceSpliceSpider(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acPlaceSpiderDiagram]);
        }

        /// <summary>
        /// BOM annotations are built from the drawing alone, without the scene argument.
        /// </summary>
        private void acPlaceBOMAnnotation_Execute(object sender, EventArgs e)
        {
            CmdN2DInsertBOMAnnotations cmdBOMAnnotations = new CmdN2DInsertBOMAnnotations(Drawing);
            RunCommand(cmdBOMAnnotations, _actionControlsDict[acPlaceBOMAnnotation]);
        }

        /// <summary>
        /// Inserting a print frame goes straight to the invoker, with no action control.
        /// </summary>
        private void acAddPrintFrame_Execute(object sender, EventArgs e)
        {
            CmdN2DInsertPrintFrame cmdInsert = new CmdN2DInsertPrintFrame(Drawing);
            _commandInvoker.ExecuteCommand(cmdInsert);
        }

        /// <summary>
        /// The toolbar action and the layers navigator share ShowLayerManager.
        /// </summary>
        private void acEditLayers_Execute(object sender, EventArgs e)
        {
            ShowLayerManager();
        }

        /// <summary>
        /// Z-order commands act on the renderables of the selected occurrences and run straight
        /// through the invoker.
        /// </summary>
        private void acBringFront_Execute(object sender, EventArgs e)
        {
            _commandInvoker.ExecuteCommand(new CmdN2DSendToFront(Drawing, _organizer.SelectSet.GetSelectedRenderablesFromSelectedOccurrences()));
        }

        private void acBringForward_Execute(object sender, EventArgs e)
        {
            _commandInvoker.ExecuteCommand(new CmdN2DSendForward(Drawing, _organizer.SelectSet.GetSelectedRenderablesFromSelectedOccurrences()));
        }

        private void acSendBack_Execute(object sender, EventArgs e)
        {
            _commandInvoker.ExecuteCommand(new CmdN2DSendToBack(Drawing, _organizer.SelectSet.GetSelectedRenderablesFromSelectedOccurrences()));
        }

        private void acSendBackward_Execute(object sender, EventArgs e)
        {
            _commandInvoker.ExecuteCommand(new CmdN2DSendBackward(Drawing, _organizer.SelectSet.GetSelectedRenderablesFromSelectedOccurrences()));
        }

        /// <summary>
        /// Needs a notes file path in the studio settings; without one an error is shown and no
        /// command runs. The wizard is loaded from that file with the configured separator before
        /// the insert command starts.
        /// </summary>
        private void acInsertNotesTable_Execute(object sender, EventArgs e)
        {
            if (StudioSettings.Instance.CableDrawingNotesPath.IsNullOrEmpty())
            {
                FlexMessageBox.Error("Drawing", "NotesFileNotSet",
                    "No file for notes has been set.");
                return;
            }

            WizCreateNotesTable wizard = new WizCreateNotesTable();
            wizard.InitFromFile(StudioSettings.Instance.CableDrawingNotesPath,
                StudioSettings.Instance.CableDrawingSeparator, String.Empty, true, true);
            CmdC2DInsertCuNotesTable<WizCreateNotesTable>
                cmdInsertCuNotesTable = new CmdC2DInsertCuNotesTable<WizCreateNotesTable>(
                    Drawing, Drawing.CurrentView.Scene, wizard);
            RunCommand(cmdInsertCuNotesTable);
        }

        /// <summary>
        /// The measure command uses the 2D measure font from the studio settings.
        /// </summary>
        private void acMeasure_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DMeasure(Drawing, _organizer.CurrentView.Scene, StudioSettings.Instance.MeasureFont2D), _actionControlsDict[acMeasure]);
        }

        /// <summary>
        /// Cable drawing documents export in the cable drawing editor environment, and every other
        /// type falls back to the nailboard environment. The assertion checks that the fallback is
        /// used only for nailboard documents.
        /// </summary>
        private void acExport2D_Execute(object sender, EventArgs e)
        {
            var environment =  Drawing.Type == FlexDocType.FDT_DOCUMENT_2D_CABLE_DRAWINGS ? CmdRunEnv.StudioCableDrawingEditor : CmdRunEnv.StudioNailboardEditor;
            RedPillMod.Assert(environment != CmdRunEnv.StudioNailboardEditor || Drawing.Type == FlexDocType.FDT_DOCUMENT_2D_NAILBOARD, "dev.beta", "Enviroment not detected correctly! Set to default - Nailboard.", true, false, false);
            RunCommand(new CmdN2DExportDrawing(Drawing, environment), _actionControlsDict[acExport2D]); 
        }

        /// <summary>
        /// Resets the camera up vector to +Y before the fit command runs through the invoker.
        /// </summary>
        private void acFitBackground_Execute(object sender, EventArgs e)
        {
            ((CameraBase)_organizer.CurrentView.Camera).Up = new Vector3(0, 1, 0);
            _organizer.CurrentView.Camera.Update(false, true);
            _commandInvoker.ExecuteCommand(new CmdN2DFitBackground(Drawing, Drawing.CurrentView));
        }

        /// <summary>
        /// Same camera reset as FitBackground; the fit itself is a radio command that runs through
        /// RunCommand.
        /// </summary>
        private void acFitToArea_Execute(object sender, EventArgs e)
        {
            ((CameraBase)_organizer.CurrentView.Camera).Up = new Vector3(0, 1, 0);
            _organizer.CurrentView.Camera.Update(false, true);
            RunCommand(new CmdN2DFitToRect(Drawing.CurrentView), _actionControlsDict[acFitToArea]);
        }

        /// <summary>
        /// Raster placement is enabled only while no raster exists; see OnOccurrenceAdded.
        /// </summary>
        private void acPlaceRaster_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DPlaceRaster(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acPlaceRaster]);
        }

        /// <summary>
        /// Free geometry tools: each creates its drawing command for the current scene and runs it
        /// with the action's control.
        /// </summary>
        private void acAddLine_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DDrawLine(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddLine]);
        }

        private void acAddPoint_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DDrawPoint(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddPoint]);
        }

        private void acAddPolyline_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DDrawPolyline(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddPolyline]);
        }

        private void acAddSpline_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DDrawSpline(Drawing, _organizer.CurrentView.Scene),_actionControlsDict[acAddSpline]);
        }

        private void acAddPolygon_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DDrawPolygon(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddPolygon]);
        }

        private void acAddRectangle_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DDrawRectangle(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddRectangle]);
        }

        private void acAddGrid_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DDrawGrid(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddGrid]);
        }

        private void acAddCircle3_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DDrawCircleBy3(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddCircle3]);
        }

        private void acAddCircleR_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DDrawCircleByR(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddCircleR]);
        }

        private void acAddEllipse3_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DDrawEllipseBy3(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddEllipse3]);
        }

        private void acAddEllipseR_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DDrawEllipseByR(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddEllipseR]);
        }

        private void acAddArc3_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DDrawArcBy3(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddArc3]);
        }

        private void acAddArcR_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DDrawArcByR(Drawing, _organizer.CurrentView.Scene),_actionControlsDict[acAddArcR]);
        }

        private void acAddTable_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DInsertTable(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddTable]);
        }

        private void acAddText_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DInsertText(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acAddText]);
        }

        /// <summary>
        /// Border and part symbol placement are enabled only when a library exists; see SetUpUI.
        /// </summary>
        private void acPlaceBorder_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DPlaceBorder(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acPlaceBorder]);
        }

        private void acPlacePartSymbol_Execute(object sender, EventArgs e)
        {
            RunCommand(new CmdN2DPlacePart(Drawing, _organizer.CurrentView.Scene), _actionControlsDict[acPlacePartSymbol]);
        }

        /// <summary>
        /// Default only logs at Info level; derived controls override it to insert an outer
        /// dimension.
        /// </summary>
        protected virtual void acInsertOuterDimension_Execute(object sender, EventArgs e)
        {
            Log.Write("Control deriving from BaseDrawingControl does not override acInsertOuterDimension_Execute method.", Log.VerbosityLevel.Info);
        }

        #endregion
        #region Functions

        /// <summary>
        /// Stores the tree, gives it the shared icon list, and subscribes the image request that
        /// BeforeDestroy removes.
        /// </summary>
        private void SetupTreeview(EntityTreeViewEx treeview)
        {
            _occTreeView = treeview;
            _occTreeView.ImageList = icons;
            _occTreeView.ImageRequest += OccTreeView_ImageRequest;
        }

        /// <summary>
        /// Tree nodes carrying a BaseOccurrence get their computed icon; any other sender gets the
        /// fallback index.
        /// </summary>
        private void OccTreeView_ImageRequest(object sender, EventArgs<int> e)
        {
            if (sender is DatTreeNodeEx<BaseOccurrence> node)
            {
                e.Object = GetTreeviewImgIndex(node.Data);
            }
            else
            {
                e.Object = TreeviewExclamationIndex; // IconIndex.Exclamation;
            }
        }

        /// <summary>
        /// Three-stage lookup in which each stage's result is accepted only if IsTreeviewImgValid
        /// passes it. First comes the rapid prototype mapping, then the occurrence-based mapping,
        /// then the TreeViewType mapping. For example, a non-rapid OccCNode without a control path
        /// gets 204 in stage 2, which is rejected, so an end node reaches stage 3 and gets 214.
        /// </summary>
        protected virtual int GetTreeviewImgIndex(BaseOccurrence occ)
        {
            if (occ == null)
            {
                RedPillMod.FailByPET("GetTreeviewImgIndex: called on NULL occurrence");
                return TreeviewExclamationIndex; // IconIndex.Exclamation;
            }

            // (1) RapidPrototype check - has priority before IconIndex.Exclamation -> Type check
            int iconIndex = -1;
            // Rapid prototypes try their own mapping first; if it is not valid, they continue with
            // the same stages as other occurrences.
            if (occ.RapidPrototype)
            {
                iconIndex = GetTreeviewImgIndexForRapidPart(occ);
                if (IsTreeviewImgValid(iconIndex))
                {
                    return iconIndex;
                }
            }

            // (2) custom IconIndex check
            iconIndex = GetImageIndexByOccurrence(occ);
            if (IsTreeviewImgValid(iconIndex))
            {
                return iconIndex;
            }
                
            // (3) by occurrence type
            return GetTreeviewImgIndexByType(occ.TreeViewType);
        }
        /// <summary>
        /// An index is valid only when the icon list exists, the index is above 0 and below the
        /// image count, and it is not the fallback. With 200 images, 246 fails the check, while 0
        /// always fails.
        /// </summary>
        protected bool IsTreeviewImgValid(int index)
        {
            var imgList = icons;
            return imgList != null && index > 0 && index < imgList.Images.Count && index != TreeviewExclamationIndex /*IconIndex.Exclamation*/;
        }
        #endregion
    }
}
