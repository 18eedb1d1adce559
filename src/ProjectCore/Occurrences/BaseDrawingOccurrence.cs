using System.Collections.Generic;
using QUADATO.Harness.Core.LibEntities.Enums;
using QUADATO.Harness.Graphics.GraphicsControls;

namespace QUADATO.Harness.ProjectCore.Occurrences
{
	/// <summary>
	/// An occurrence of a 2D drawing, organized by layers
	/// </summary>
	public class BaseDrawingOccurrence : BaseOccurrence, IDrawingOccurrence
	{
		private string _layerId;

		public BaseDrawingOccurrence(string id, OCC_TYPE type)
			: base(id, type)
		{
			Visible = true;
			VisibleByUser = true;
			Selectable = true;
			Values = new Dictionary<string, string>();
		}

		/// <summary>
		/// The layer the occurrence is on; put on a layer of its drawing, it takes the layer's visibility and selectability
		/// </summary>
		public string LayerId
		{
			get { return _layerId; }
			set
			{
				_layerId = value;
				Layer layer = (ParentOrganizer as Flex2DDrawing)?.LayerMan.GetLayer(value);
				if (layer != null)
				{
					Visible = VisibleByUser = layer.Visibility;
					Selectable = layer.Selectability;
				}
			}
		}

		public virtual bool IsOrganizedByLayers => true;

		public bool Visible { get; set; }

		public bool VisibleByUser { get; set; }

		public bool Selectable { get; set; }

		/// <summary>
		/// The occurrence's values by name (the names a table's header cells hold)
		/// </summary>
		public Dictionary<string, string> Values { get; }

		public string GetValue(string name)
		{
			string value;
			return Values.TryGetValue(name, out value) ? value : string.Empty;
		}

		public virtual IDerivedDrawingOccurrence GetDerivedDrawingRepresentative()
		{
			return this as IDerivedDrawingOccurrence;
		}

		public override void SetVisibility(bool visible, IGraphicsControl view)
		{
			VisibleByUser = visible;
			Visible = visible;
			view?.Render();
		}
	}
}
