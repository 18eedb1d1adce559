using System;
using System.Collections.Generic;
using System.Linq;
using QUADATO.Harness.Core;
using QUADATO.Harness.Core.Controls;
using QUADATO.Harness.Core.LibEntities.Enums;
using QUADATO.Harness.Graphics.GraphicsControls;
using QUADATO.Harness.ProjectCore.Enums;
using QUADATO.Harness.ProjectCore.Occurrences;

namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// The layers of a 2D drawing, front to back, one of them the default layer
	/// </summary>
	public class LayerManager
	{
		private readonly ReportableList<Layer> _layers = new ReportableList<Layer>();
		private readonly FlexBaseOrganizer _drawing;
		private int _defaultLayerIndex;
		private string _currentError;
		private string _currentErrorText;

		/// <summary>
		/// The layer of each of the drawing's occurrences when this copy was made
		/// </summary>
		private Dictionary<IDrawingOccurrence, string> _occLayers;

		public event EventHandler LayersChanged;

		public LayerManager(FlexBaseOrganizer drawing)
		{
			_drawing = drawing;
			_layers.Add(new Layer("Default"));
		}

		#region Properties

		public ReportableList<Layer> Layers => _layers;

		public int LayersCount => _layers.Count;

		/// <summary>
		/// Index of the default layer; a bad index is refused and kept as the current error
		/// </summary>
		public int DefaultLayerIndex
		{
			get { return _defaultLayerIndex; }
			set
			{
				if (IsValidIndex(value))
				{
					_defaultLayerIndex = value;
				}
				else
				{
					SetError("LayerIndexError", "No layer is selected.");
				}
			}
		}

		public Layer DefaultLayer => _layers[_defaultLayerIndex];

		public bool Dirty { get; set; }

		public ZOrderManager ZOrderMan { get; set; }

		#endregion

		#region Editing

		public bool AddLayer()
		{
			int number = _layers.Count;
			while (_layers.Any(l => l.Name == "Layer " + number))
			{
				number++;
			}
			_layers.Add(new Layer("Layer " + number));
			Dirty = true;
			return true;
		}

		public bool RemoveLayer(int index)
		{
			if (!IsValidIndex(index))
			{
				return SetError("LayerIndexError", "No layer is selected.");
			}
			if (index == _defaultLayerIndex)
			{
				return SetError("DefaultLayerCannotBeRemoved", "The default layer cannot be removed.");
			}

			_layers.RemoveAt(index);
			if (index < _defaultLayerIndex)
			{
				_defaultLayerIndex--;
			}
			Dirty = true;
			return true;
		}

		public bool SendForward(int index)
		{
			if (!IsValidIndex(index) || index == 0)
			{
				return SetError("LayerCannotGoForward", "The layer cannot be sent forward.");
			}
			Swap(index, index - 1);
			return true;
		}

		public bool SendBackward(int index)
		{
			if (!IsValidIndex(index) || index == _layers.Count - 1)
			{
				return SetError("LayerCannotGoBackward", "The layer cannot be sent backward.");
			}
			Swap(index, index + 1);
			return true;
		}

		/// <summary>
		/// Whether some occurrence category is not taken by another layer than the one at index
		/// </summary>
		public bool IsAnyTypeAvailbale(int index)
		{
			if (!IsValidIndex(index))
			{
				return SetError("LayerIndexError", "No layer is selected.");
			}
			if (GetFreeTypes(index).Any())
			{
				return true;
			}
			return SetError("NoLayerTypeAvailable", "All occurrence types are taken by other layers.");
		}

		/// <summary>
		/// The occurrence categories that no other layer than the one at index takes
		/// </summary>
		public IEnumerable<OccLayerTypes> GetFreeTypes(int index)
		{
			OccLayerTypes taken = OccLayerTypes.None;
			for (int i = 0; i < _layers.Count; i++)
			{
				if (i != index)
				{
					taken |= _layers[i].OccLayerTypes;
				}
			}
			return Enum.GetValues(typeof(OccLayerTypes)).Cast<OccLayerTypes>()
				.Where(t => t != OccLayerTypes.None && (taken & t) == 0);
		}

		public void ShowCurrentError()
		{
			FlexMessageBox.Error("Nailboard", _currentError, _currentErrorText);
		}

		/// <summary>
		/// A copy of the layers that also keeps which layer each occurrence is on now
		/// </summary>
		public LayerManager Clone()
		{
			LayerManager clone = new LayerManager(_drawing);
			clone.CopyLayers(this);
			clone.ZOrderMan = ZOrderMan;
			clone._occLayers = _drawing.GetOrganizerOccurrencesIs<IDrawingOccurrence, IDrawingOccurrence>().ToDictionary(o => o, o => o.LayerId);
			return clone;
		}

		/// <summary>
		/// Takes the layers of a copy and puts the occurrences back on the layers they had when it was made
		/// </summary>
		public void CopyFrom(LayerManager source)
		{
			CopyLayers(source);
			foreach (KeyValuePair<IDrawingOccurrence, string> occLayer in source._occLayers)
			{
				occLayer.Key.LayerId = occLayer.Value;
			}
			LayersChanged?.Invoke(this, EventArgs.Empty);
		}

		#endregion

		#region Occurrences

		public Layer GetLayer(string id)
		{
			return _layers.FirstOrDefault(l => l.ID == id);
		}

		/// <summary>
		/// The layer whose types hold the occurrence's category, else the default layer
		/// </summary>
		public Layer GetLayerByOcc(IDrawingOccurrence occ)
		{
			OccLayerTypes category = GetOccLayerType(occ);
			return _layers.FirstOrDefault(l => category != OccLayerTypes.None && (l.OccLayerTypes & category) != 0) ?? DefaultLayer;
		}

		/// <summary>
		/// Puts the occurrences of removed layers on the default layer and each occurrence on its layer again,
		/// which gives it the layer's visibility and selectability; orders them back to front by their layers
		/// </summary>
		public void ReorderLayers(List<BaseOccurrence> occs)
		{
			foreach (IDrawingOccurrence occ in occs.OfType<IDrawingOccurrence>().Where(o => o.IsOrganizedByLayers))
			{
				occ.LayerId = (GetLayer(occ.LayerId) ?? DefaultLayer).ID;
			}

			ZOrderMan?.SetOrder(occs.OrderByDescending(GetLayerIndex));
		}

		#endregion

		#region Private methods

		private int GetLayerIndex(BaseOccurrence occ)
		{
			IDrawingOccurrence drawingOcc = occ as IDrawingOccurrence;
			if (drawingOcc == null || !drawingOcc.IsOrganizedByLayers)
			{
				return _layers.Count;
			}
			return _layers.FindIndex(l => l.ID == drawingOcc.LayerId);
		}

		private static OccLayerTypes GetOccLayerType(IDrawingOccurrence occ)
		{
			BaseOccurrence baseOcc = occ as BaseOccurrence;
			if (baseOcc == null)
			{
				return OccLayerTypes.None;
			}

			switch (baseOcc.Type)
			{
				case OCC_TYPE.OCC_N_CONNECTOR:
				case OCC_TYPE.OCC_CONNECTOR_2D:
				case OCC_TYPE.DWG_OCC_V_CONNECTOR:
					return OccLayerTypes.Connectors;
				case OCC_TYPE.OCC_N_WIRE:
				case OCC_TYPE.OCC_N_WIRE_RUN:
				case OCC_TYPE.OCC_N_WIREGROUP_RUN:
				case OCC_TYPE.DWG_OCC_V_WIRE:
					return OccLayerTypes.Wires;
				case OCC_TYPE.OCC_BUNDLE:
				case OCC_TYPE.OCC_N_NODE:
				case OCC_TYPE.OCC_N_NODE_START:
				case OCC_TYPE.OCC_N_NODE_END:
				case OCC_TYPE.OCC_N_SURF_PROTECTION:
					return OccLayerTypes.Bundles;
				case OCC_TYPE.OCC_TERM_COMPONENT:
				case OCC_TYPE.OCC_N_CPIN:
				case OCC_TYPE.OCC_N_CLIP:
				case OCC_TYPE.OCC_N_CUSHION:
				case OCC_TYPE.OCC_N_WIRE_TERMINAL:
					return OccLayerTypes.Terminals;
				case OCC_TYPE.OCC_CONNECTOR_SYMBOL2D:
				case OCC_TYPE.OCC_SPLICE_SYMBOL2D:
				case OCC_TYPE.OCC_PART_SYMBOL2D:
				case OCC_TYPE.OCC_N_LABEL_SYMBOL:
				case OCC_TYPE.OCC_N_TIE_SYMBOL:
				case OCC_TYPE.OCC_N_SPLICE_SYMBOL:
					return OccLayerTypes.Symbols;
				case OCC_TYPE.OCC_N_WIRE_TABLE:
				case OCC_TYPE.OCC_N_BUNDLE_TABLE:
				case OCC_TYPE.OCC_N_SPLICE_TABLE:
				case OCC_TYPE.OCC_N_CONNECTOR_TABLE:
				case OCC_TYPE.DWG_OCC_BOM_TABLE:
				case OCC_TYPE.OCC_TABLE:
					return OccLayerTypes.Tables;
				case OCC_TYPE.OCC_TEXT:
				case OCC_TYPE.OCC_ANNOTATION_TEXT:
					return OccLayerTypes.Texts;
				case OCC_TYPE.OCC_DIMENSION:
					return OccLayerTypes.Dimensions;
				case OCC_TYPE.OCC_LINE:
				case OCC_TYPE.OCC_POLYLINE:
				case OCC_TYPE.OCC_ARC:
				case OCC_TYPE.OCC_CIRCLE:
				case OCC_TYPE.OCC_SPLINE:
				case OCC_TYPE.DWG_OCC_POLYGON:
				case OCC_TYPE.DWG_OCC_POINT:
					return OccLayerTypes.Geometry;
				case OCC_TYPE.OCC_IMAGE:
				case OCC_TYPE.DWG_OCC_RASTER:
					return OccLayerTypes.Images;
				case OCC_TYPE.OCC_N_DRAWING_HEADER:
					return OccLayerTypes.DrawingHeaders;
				case OCC_TYPE.OCC_N_BORDER:
					return OccLayerTypes.Borders;
				case OCC_TYPE.OCC_PRINT_FRAME:
					return OccLayerTypes.PrintFrames;
				default:
					return OccLayerTypes.None;
			}
		}

		private bool IsValidIndex(int index)
		{
			return index >= 0 && index < _layers.Count;
		}

		private bool SetError(string key, string text)
		{
			_currentError = key;
			_currentErrorText = text;
			return false;
		}

		/// <summary>
		/// Swaps two neighbouring layers; the default stays on its layer
		/// </summary>
		private void Swap(int index, int other)
		{
			Layer layer = _layers[index];
			_layers[index] = _layers[other];
			_layers[other] = layer;

			if (_defaultLayerIndex == index)
			{
				_defaultLayerIndex = other;
			}
			else if (_defaultLayerIndex == other)
			{
				_defaultLayerIndex = index;
			}
			Dirty = true;
		}

		private void CopyLayers(LayerManager source)
		{
			_layers.Clear();
			_layers.AddRange(source._layers.Select(l => l.Clone()));
			_defaultLayerIndex = source._defaultLayerIndex;
			Dirty = source.Dirty;
		}

		#endregion
	}
}
